// Stand-in for tolua's runtime (LuaInterface.ObjectTranslator), written over the KeraLua package: the C# objects a Lua state holds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// Each userdata holds an index into objects (and a magic number that tells it from other
    /// userdata). A reference object keeps one userdata while Lua holds it, so it compares equal
    /// to itself; a value type is boxed anew at each push. __gc frees the index.
    /// </summary>
    public class ObjectTranslator
    {
        const int Magic = 0x746f6c75;
        readonly LuaState state;
        readonly List<object> objects = new List<object>();
        readonly Stack<int> free = new Stack<int>();
        readonly Dictionary<object, int> handles = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);

        internal ObjectTranslator(LuaState state)
        {
            this.state = state;
        }

        /// <summary>The object behind the userdata at index, or null.</summary>
        public object GetObject(IntPtr L, int index)
        {
            int h = Handle(LuaDLL.Get(L), index);
            return h < 0 ? null : objects[h];
        }

        /// <summary>The delegate behind the userdata at index, or null.</summary>
        public object getDelegate(IntPtr L, int index)
        {
            return GetObject(L, index) as Delegate;
        }

        public void PushObject(IntPtr L, object o, string metatable)
        {
            ToLua.Push(L, o);
        }

        internal void Push(Lua lua, object o)
        {
            int h;
            bool byRef = !o.GetType().IsValueType;
            if (byRef && handles.TryGetValue(o, out h))
            {
                state.PushHelper(lua, "cache");
                if (lua.RawGetInteger(-1, h) == LuaType.UserData)
                {
                    lua.Remove(-2);
                    return;
                }
                lua.Pop(2);
            }
            if (free.Count > 0)
            {
                h = free.Pop();
                objects[h] = o;
            }
            else
            {
                h = objects.Count;
                objects.Add(o);
            }
            IntPtr p = lua.NewUserData(8);
            Marshal.WriteInt32(p, h);
            Marshal.WriteInt32(p, 4, Magic);
            lua.RawGetInteger(LuaRegistry.Index, state.GetMetaRef(lua, o.GetType()));
            lua.SetMetaTable(-2);
            if (byRef)
            {
                handles[o] = h;
                state.PushHelper(lua, "cache");
                lua.PushCopy(-2);
                lua.RawSetInteger(-2, h);
                lua.Pop(1);
            }
        }

        /// <summary>Replaces the boxed value behind the userdata at index (ToLua.SetBack).</summary>
        internal void Replace(Lua lua, int index, object o)
        {
            int h = Handle(lua, index);
            if (h >= 0)
                objects[h] = o;
        }

        int Handle(Lua lua, int index)
        {
            if (lua.Type(index) != LuaType.UserData || lua.RawLen(index) != 8)
                return -1;
            IntPtr p = lua.ToUserData(index);
            return Marshal.ReadInt32(p, 4) == Magic ? Marshal.ReadInt32(p) : -1;
        }

        /// <summary>__gc of every userdata.</summary>
        internal static int Collect(IntPtr L)
        {
            LuaState state = LuaState.Get(L);
            ObjectTranslator t = state == null ? null : state.translator;
            int h = t == null ? -1 : t.Handle(LuaDLL.Get(L), 1);
            if (h < 0)
                return 0;
            object o = t.objects[h];
            int cur;
            if (o != null && t.handles.TryGetValue(o, out cur) && cur == h)
                t.handles.Remove(o);
            t.objects[h] = null;
            t.free.Push(h);
            return 0;
        }

        /// <summary>__index of objects whose type no class registers: array elements and Length.</summary>
        internal static int Index(IntPtr L)
        {
            Array a = ToLua.ToObject(L, 1) as Array;
            Lua lua = LuaDLL.Get(L);
            if (a != null && lua.IsInteger(2))
                ToLua.Push(L, a.GetValue(lua.ToInteger(2)));
            else if (a != null && lua.ToString(2, false) == "Length")
                lua.PushInteger(a.Length);
            else
                lua.PushNil();
            return 1;
        }

        internal static int Length(IntPtr L)
        {
            ICollection c = ToLua.ToObject(L, 1) as ICollection;
            LuaDLL.Get(L).PushInteger(c == null ? 0 : c.Count);
            return 1;
        }
    }
}
