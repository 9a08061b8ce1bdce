using System;
using LuaInterface;
using UnityEngine;

// Each test starts on a fresh engine stand-in with a LuaState bound by LuaBinder, as the client binds it.
public abstract class LuaTest : IDisposable
{
    protected readonly LuaState lua = new LuaState();

    protected LuaTest()
    {
        Frames.Reset();
        lua.Start();
        LuaBinder.Bind(lua);
    }

    public virtual void Dispose()
    {
        lua.Dispose();
        Frames.Reset();
    }
}
