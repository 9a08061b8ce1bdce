/*
 * Carries a keyed event with a parameter list, which is empty rather than null when created, and a
 * byte payload.
 */
using LuaInterface;
using System.Collections.Generic;

public class ThreadEvent {
    public string Key;
    public List<object> evParams = new List<object>();
    public byte[] evData;
}
