/*
 * Holds a serializable pair of version strings, one for the executable and one for data.
 */
using System;

[Serializable]
public struct VersionData
{
    public string ExeVer;
    public string DataVer;
}
