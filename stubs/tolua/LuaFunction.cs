// Stand-in for tolua's runtime (LuaInterface.LuaFunction, LuaTable, LuaDelegate), written over the KeraLua package.
using System;
using System.Collections.Generic;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// A Lua function held in the registry. Call runs it with arguments and returns its results;
    /// BeginPCall, Push, PCall, the Check functions (one result each, in order) and EndPCall do the
    /// same step by step. Call made between BeginPCall and PCall runs the function with the values
    /// pushed so far. A Lua error becomes a LuaException with the Lua message.
    /// </summary>
    public class LuaFunction : IDisposable
    {
        internal LuaState state;
        internal int reference;
        readonly IntPtr pointer;
        readonly Stack<int> frames = new Stack<int>();
        bool beginning;
        int result;

        internal LuaFunction(LuaState state, Lua lua, int stackPos)
        {
            this.state = state;
            pointer = lua.ToPointer(stackPos);
            lua.PushCopy(stackPos);
            reference = lua.Ref(LuaRegistry.Index);
        }

        public bool IsAlive
        {
            get { return reference != 0 && state.IsAlive; }
        }

        public void BeginPCall()
        {
            if (!IsAlive)
                throw new LuaException("the Lua function is disposed");
            frames.Push(state.lua.GetTop());
            state.lua.CheckStack(20);
            state.lua.RawGetInteger(LuaRegistry.Index, reference);
            beginning = true;
        }

        public void Push(object o)
        {
            state.lua.CheckStack(4);
            ToLua.Push(state.L, o);
        }

        public void PCall()
        {
            Lua lua = state.lua;
            int top = frames.Peek();
            beginning = false;
            if (lua.PCall(lua.GetTop() - top - 1, -1, 0) != LuaStatus.OK)
            {
                string msg = lua.ToString(-1, false);
                lua.SetTop(frames.Pop());
                throw new LuaException(msg);
            }
            result = top + 1;
        }

        public void EndPCall()
        {
            state.lua.SetTop(frames.Pop());
        }

        public object[] Call(params object[] args)
        {
            bool own = !beginning;
            if (own)
                BeginPCall();
            foreach (object o in args)
                Push(o);
            PCall();
            object[] results = new object[state.lua.GetTop() - result + 1];
            for (int i = 0; i < results.Length; i++)
                results[i] = ToLua.ToObject(state.L, result + i);
            if (own)
                EndPCall();
            return results;
        }

        public double CheckNumber()
        {
            double? d = state.lua.ToNumberX(result);
            if (d == null)
                throw new LuaException("Lua function returned " + state.lua.TypeName(state.lua.Type(result)) + ", number expected");
            result++;
            return d.Value;
        }

        public bool CheckBoolean()
        {
            if (!state.lua.IsBoolean(result))
                throw new LuaException("Lua function returned " + state.lua.TypeName(state.lua.Type(result)) + ", boolean expected");
            return state.lua.ToBoolean(result++);
        }

        public string CheckString()
        {
            return ToLua.CheckString(state.L, result++);
        }

        public void Dispose()
        {
            if (IsAlive)
                state.lua.Unref(LuaRegistry.Index, reference);
            reference = 0;
        }

        public override bool Equals(object o)
        {
            LuaFunction f = o as LuaFunction;
            return f != null && f.state == state && f.pointer == pointer;
        }

        public override int GetHashCode()
        {
            return pointer.GetHashCode();
        }
    }

    /// <summary>A Lua table held in the registry (the self of a delegate).</summary>
    public class LuaTable
    {
        internal int reference;

        internal LuaTable(Lua lua, int stackPos)
        {
            lua.PushCopy(stackPos);
            reference = lua.Ref(LuaRegistry.Index);
        }
    }

    /// <summary>Base of DelegateFactory's handlers: the Lua function, its bound self and its state.</summary>
    public class LuaDelegate
    {
        public LuaFunction func = null;
        public LuaTable self = null;

        public IntPtr luaState
        {
            get { return func.state.L; }
        }

        public ObjectTranslator translator
        {
            get { return func.state.translator; }
        }
    }
}
