using LuaInterface;
using System.Collections.Generic;

public class ThreadEvent {
    public string Key;
    /// <summary>
    /// This is null until assigned, so readers must check it before iterating.
    /// </summary>
    public List<object> evParams;
    public byte[] evData;
}
