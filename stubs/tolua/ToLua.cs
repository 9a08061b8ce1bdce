// Stand-in for tolua's runtime (LuaInterface.ToLua), written over the KeraLua package: moving values between the Lua stack and C#.
using System;
using System.Collections;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    /// <summary>
    /// Lua values and C# values: nil is null, booleans, numbers (read as double), strings;
    /// Vector2/3/4 and Quaternion are tables {x,y[,z,w]}, Color {r,g,b,a}, Rect {x,y,width,height};
    /// enums are integers; LuaByteBuffer is a Lua string; Lua functions and tables are
    /// LuaFunction and LuaTable; a destroyed UnityEngine.Object is pushed as nil; any other object
    /// is userdata (ObjectTranslator). The Check functions raise a Lua error naming the running
    /// function when the value does not fit.
    /// </summary>
    public static class ToLua
    {
        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count)
                throw new LuaException(string.Format("no overload for method '{0}' takes '{1}' arguments", LuaState.CurrentFunction, n));
        }

        public static string GetTypeStr(Type t)
        {
            return t.FullName;
        }

        public static string CheckString(IntPtr L, int stackPos)
        {
            Lua lua = LuaDLL.Get(L);
            LuaType t = lua.Type(stackPos);
            if (t == LuaType.String || t == LuaType.Number)
                return lua.ToString(stackPos, false);
            if (t != LuaType.Nil && t != LuaType.None)
                LuaDLL.luaL_typerror(L, stackPos, "string");
            return null;
        }

        /// <summary>A Lua string's bytes, or a byte[] userdata.</summary>
        public static byte[] CheckByteBuffer(IntPtr L, int stackPos)
        {
            Lua lua = LuaDLL.Get(L);
            if (lua.Type(stackPos) == LuaType.String)
                return lua.ToBuffer(stackPos, false);
            return (byte[])CheckObject(L, stackPos, typeof(byte[]));
        }

        /// <summary>A Lua function; a nil raises "function expected", as a table does.</summary>
        public static LuaFunction CheckLuaFunction(IntPtr L, int stackPos)
        {
            if (LuaDLL.Get(L).IsNoneOrNil(stackPos))
                LuaDLL.luaL_typerror(L, stackPos, "function");
            return (LuaFunction)CheckObject(L, stackPos, typeof(LuaFunction));
        }

        public static object CheckUnityObject(IntPtr L, int stackPos, Type type)
        {
            return CheckObject(L, stackPos, type);
        }

        public static object CheckObject<T>(IntPtr L, int stackPos)
        {
            return CheckObject(L, stackPos, typeof(T));
        }

        /// <summary>
        /// The value at stackPos as a type: nil is null; a Lua function becomes a delegate through
        /// DelegateFactory; a table becomes an array or dictionary; numbers become enums or other
        /// numeric types.
        /// </summary>
        public static object CheckObject(IntPtr L, int stackPos, Type type)
        {
            Lua lua = LuaDLL.Get(L);
            stackPos = lua.AbsIndex(stackPos);
            LuaType lt = lua.Type(stackPos);
            if (lt == LuaType.Nil || lt == LuaType.None)
                return null;
            try
            {
                if (lt == LuaType.Table && type.IsArray)
                {
                    Array a = Array.CreateInstance(type.GetElementType(), (int)lua.RawLen(stackPos));
                    for (int i = 0; i < a.Length; i++)
                    {
                        lua.RawGetInteger(stackPos, i + 1);
                        a.SetValue(ChangeType(ToObject(L, -1), type.GetElementType()), i);
                        lua.Pop(1);
                    }
                    return a;
                }
                if (lt == LuaType.Table && typeof(IDictionary).IsAssignableFrom(type) && !type.IsInterface)
                {
                    IDictionary d = (IDictionary)Activator.CreateInstance(type);
                    Type[] args = type.GetGenericArguments();
                    lua.PushNil();
                    while (lua.Next(stackPos))
                    {
                        d[ChangeType(ToObject(L, -2), args[0])] = ChangeType(ToObject(L, -1), args[1]);
                        lua.Pop(1);
                    }
                    return d;
                }
                return ChangeType(ToObject(L, stackPos), type);
            }
            catch (InvalidCastException)
            {
                LuaDLL.luaL_typerror(L, stackPos, GetTypeStr(type));
                return null;
            }
        }

        static object ChangeType(object o, Type type)
        {
            if (o == null || type.IsInstanceOfType(o))
                return o;
            if (o is LuaFunction && typeof(Delegate).IsAssignableFrom(type))
                return DelegateFactory.CreateDelegate(type, (LuaFunction)o);
            if (o is double && type.IsEnum)
                return Enum.ToObject(type, (long)(double)o);
            if (o is IConvertible && type.IsPrimitive)
                return Convert.ChangeType(o, type);
            throw new InvalidCastException();
        }

        public static object ToObject(IntPtr L, int stackPos)
        {
            Lua lua = LuaDLL.Get(L);
            switch (lua.Type(stackPos))
            {
                case LuaType.Boolean:
                    return lua.ToBoolean(stackPos);
                case LuaType.Number:
                    return lua.ToNumber(stackPos);
                case LuaType.String:
                    return lua.ToString(stackPos, false);
                case LuaType.UserData:
                    return LuaState.Get(L).translator.GetObject(L, stackPos);
                case LuaType.Table:
                    return new LuaTable(lua, stackPos);
                case LuaType.Function:
                    return new LuaFunction(LuaState.Get(L), lua, stackPos);
                default:
                    return null;
            }
        }

        public static object ToVarObject(IntPtr L, int stackPos)
        {
            // In this stub ToVarObject is the same as ToObject, so a table such as {x=1,y=2,z=3}
            // comes back as a LuaTable, not a Vector3. tolua's ToVarObject turns tables tagged as
            // its Lua value types into the matching struct.
            return ToObject(L, stackPos);
        }

        public static void Push(IntPtr L, object o)
        {
            Lua lua = LuaDLL.Get(L);
            // This stub pushes several kinds of value differently from tolua. Enums reach Lua as
            // plain integers. A ulong becomes a signed integer, so ulong.MaxValue arrives as -1.
            // Vector2/3/4, Quaternion and Color become plain tables with no metatable, so Lua code
            // cannot call their methods. tolua pushes enums as userdata of their enum type, 64-bit
            // integers as its own int64 and uint64 values, and these vectors and colors as tables
            // carrying its Lua-side class metatables.
            if (o == null || o is UnityEngine.Object && (UnityEngine.Object)o == null)
                lua.PushNil();
            else if (o is bool)
                lua.PushBoolean((bool)o);
            else if (o is string)
                lua.PushString((string)o);
            else if (o is double || o is float || o is decimal)
                lua.PushNumber(Convert.ToDouble(o));
            else if (o is ulong)
                lua.PushInteger(unchecked((long)(ulong)o));
            else if (o is Enum || o.GetType().IsPrimitive && o is IConvertible)
                lua.PushInteger(Convert.ToInt64(o));
            else if (o is Vector2)
                PushTable(lua, "xy", ((Vector2)o).x, ((Vector2)o).y);
            else if (o is Vector3)
                PushTable(lua, "xyz", ((Vector3)o).x, ((Vector3)o).y, ((Vector3)o).z);
            else if (o is Vector4)
                PushTable(lua, "xyzw", ((Vector4)o).x, ((Vector4)o).y, ((Vector4)o).z, ((Vector4)o).w);
            else if (o is Quaternion)
                PushTable(lua, "xyzw", ((Quaternion)o).x, ((Quaternion)o).y, ((Quaternion)o).z, ((Quaternion)o).w);
            else if (o is Color)
                PushTable(lua, "rgba", ((Color)o).r, ((Color)o).g, ((Color)o).b, ((Color)o).a);
            else if (o is Rect)
            {
                Rect r = (Rect)o;
                PushTable(lua, "xy", r.x, r.y);
                SetField(lua, "width", r.width);
                SetField(lua, "height", r.height);
            }
            else if (o is LuaFunction)
                lua.RawGetInteger(LuaRegistry.Index, ((LuaFunction)o).reference);
            else if (o is LuaTable)
                lua.RawGetInteger(LuaRegistry.Index, ((LuaTable)o).reference);
            else if (o is LuaByteBuffer)
                lua.PushBuffer(((LuaByteBuffer)o).buffer);
            else
                LuaState.Get(L).translator.Push(lua, o);
        }

        public static void PushObject(IntPtr L, object o)
        {
            Push(L, o);
        }

        public static void PushSealed<T>(IntPtr L, T o)
        {
            Push(L, o);
        }

        /// <summary>Writes a changed value-type object back into its userdata.</summary>
        public static void SetBack(IntPtr L, int stackPos, object o)
        {
            if (o != null && o.GetType().IsValueType)
                LuaState.Get(L).translator.Replace(LuaDLL.Get(L), stackPos, o);
        }

        static void PushTable(Lua lua, string keys, params float[] values)
        {
            lua.CreateTable(0, values.Length);
            for (int i = 0; i < values.Length; i++)
                SetField(lua, keys[i].ToString(), values[i]);
        }

        static void SetField(Lua lua, string key, float value)
        {
            lua.PushString(key);
            lua.PushNumber(value);
            lua.RawSet(-3);
        }

        static float Field(IntPtr L, int stackPos, string key, float missing = 0)
        {
            Lua lua = LuaDLL.Get(L);
            if (!lua.IsTable(stackPos))
                return missing;
            int t = lua.AbsIndex(stackPos);
            lua.PushString(key);
            lua.RawGet(t);
            float v = lua.IsNumber(-1) ? (float)lua.ToNumber(-1) : missing;
            lua.Pop(1);
            return v;
        }

        public static Vector2 ToVector2(IntPtr L, int stackPos)
        {
            return new Vector2(Field(L, stackPos, "x"), Field(L, stackPos, "y"));
        }

        public static Vector3 ToVector3(IntPtr L, int stackPos)
        {
            return new Vector3(Field(L, stackPos, "x"), Field(L, stackPos, "y"), Field(L, stackPos, "z"));
        }

        public static Vector4 ToVector4(IntPtr L, int stackPos)
        {
            return new Vector4(Field(L, stackPos, "x"), Field(L, stackPos, "y"), Field(L, stackPos, "z"), Field(L, stackPos, "w"));
        }

        public static Quaternion ToQuaternion(IntPtr L, int stackPos)
        {
            return new Quaternion(Field(L, stackPos, "x"), Field(L, stackPos, "y"), Field(L, stackPos, "z"), Field(L, stackPos, "w"));
        }

        public static Color ToColor(IntPtr L, int stackPos)
        {
            return new Color(Field(L, stackPos, "r"), Field(L, stackPos, "g"), Field(L, stackPos, "b"), Field(L, stackPos, "a", 1));
        }

        public static Rect ToRect(IntPtr L, int stackPos)
        {
            return new Rect(Field(L, stackPos, "x"), Field(L, stackPos, "y"), Field(L, stackPos, "width"), Field(L, stackPos, "height"));
        }
    }
}
