/*
 * Describes one bundle in a serializable form: its name, path, CRC, size, a late flag, and lists
 * of asset names and dependency names.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class BundleInfo
{

    public string name;
    public string path;
    public long crc;
    public long size;

    public bool late;

    public List<string> assets;
    public List<string> dependencies;
}
