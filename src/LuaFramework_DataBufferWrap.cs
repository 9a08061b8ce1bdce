/*
 * Exposes LuaFramework.DataBuffer to Lua through tolua. Each static callback takes the buffer from
 * Lua stack slot 1, reads any further arguments from slot 2 upward and converts them to the C#
 * parameter types. It then calls the matching DataBuffer member and pushes any result back,
 * returning how many values it pushed. Register binds every callback to its Lua name between one
 * BeginClass and EndClass, so scripts write DataBuffer.New() and buf:WriteInt32(n), where the
 * colon call puts buf in slot 1. Overloaded members are chosen by counting stack slots, and most
 * callbacks hand caught C# exceptions to toluaL_exception.
 */
using LuaInterface;
using System;
using UnityEngine;

public class LuaFramework_DataBufferWrap
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateLuaFramework_DataBuffer(IntPtr L)
    {
        // The argument count is read from the stack top, so DataBuffer.New() with no arguments
        // sees 0.
        int count = LuaDLL.lua_gettop(L);

        // Only the zero-argument form builds a buffer; a call such as DataBuffer.New(5) skips this
        // block and reaches luaL_throw with the message below.
        if (count == 0)
        {
            LuaFramework.DataBuffer obj = new LuaFramework.DataBuffer();
            // The new buffer is pushed as userdata, and returning 1 tells Lua that one result is
            // on the stack.
            ToLua.Push(L, obj);
            return 1;
        }

        return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.DataBuffer.New");
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Close(IntPtr L)
    {
        // The buffer itself counts as an argument, so buf:Close() passes exactly 1.
        ToLua.CheckArgsCount(L, 1);
        // CheckObject verifies that slot 1 holds a DataBuffer; the cast only narrows the returned
        // object to that type.
        LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
        obj.Close();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WriteBoolean(IntPtr L)
    {
        try
        {
            // Two slots are expected: the buffer and the value to write.
            ToLua.CheckArgsCount(L, 2);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.WriteBoolean(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WriteByte(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
            // luaL_checknumber returns a double and the cast drops any fraction, so 7.9 is written
            // as 7; the byte type holds only 0 to 255.
            byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
            obj.WriteByte(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WriteUInt16(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
            // The same truncation applies, so 300.6 becomes 300; the ushort type spans 0 to 65535.
            ushort arg0 = (ushort)LuaDLL.luaL_checknumber(L, 2);
            obj.WriteUInt16(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WriteUInt32(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
            // The double is cast to uint, so 3000000000.5 becomes 3000000000, which fits because
            // uint reaches 4294967295.
            uint arg0 = (uint)LuaDLL.luaL_checknumber(L, 2);
            obj.WriteUInt32(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WriteInt32(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
            // The cast truncates toward zero, so -2.5 is written as -2.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.WriteInt32(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WriteInt64(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
            // A Lua integer is written exactly, even above 2^53; a float is truncated toward zero.
            long arg0 = LuaDLL.tolua_checkint64(L, 2);
            obj.WriteInt64(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WriteFloat(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
            // Narrowing to float rounds to the nearest float: 0.1 is stored as about
            // 0.100000001490116, and 16777217 becomes 16777216.
            float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
            obj.WriteFloat(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WriteDouble(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
            // Lua numbers are doubles on this path, so the value passes without conversion.
            double arg0 = LuaDLL.luaL_checknumber(L, 2);
            obj.WriteDouble(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WriteString(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
            // CheckString requires a string in slot 2 before WriteString sees it.
            string arg0 = ToLua.CheckString(L, 2);
            obj.WriteString(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WriteBytes(IntPtr L)
    {
        try
        {
            // WriteBytes has two C# overloads, and the slot count picks one of them.
            int count = LuaDLL.lua_gettop(L);

            // With two slots, the Lua byte buffer in slot 2 is converted to a byte array and
            // passed whole.
            if (count == 2)
            {
                LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
                byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
                obj.WriteBytes(arg0);
                return 0;
            }
            else if (count == 4)
            {
                // With four slots, the array comes first, followed by two integers that are passed
                // in order, each with its fraction dropped.
                LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
                byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
                int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
                int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
                obj.WriteBytes(arg0, arg1, arg2);
                return 0;
            }

            // Any other count, such as three slots, matches no overload and raises this message.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.DataBuffer.WriteBytes");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WriteBuffer(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
            // Both slots must hold DataBuffer instances; the one in slot 2 is handed to the buffer
            // in slot 1.
            LuaFramework.DataBuffer arg0 = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 2);
            obj.WriteBuffer(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ReadBoolean(IntPtr L)
    {
        try
        {
            // Read methods take only the buffer and push exactly one result.
            ToLua.CheckArgsCount(L, 1);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
            bool o = obj.ReadBoolean();
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ReadByte(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
            byte o = obj.ReadByte();
            // The byte is pushed as a Lua integer, so the script sees values from 0 to 255.
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ReadUInt16(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
            ushort o = obj.ReadUInt16();
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ReadUInt32(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
            uint o = obj.ReadUInt32();
            // This value goes through lua_pushnumber, and a double holds every uint exactly, so
            // 4294967295 reads back unchanged.
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ReadInt32(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
            int o = obj.ReadInt32();
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ReadInt64(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
            long o = obj.ReadInt64();
            // Pushed as a Lua integer, which holds every long exactly.
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ReadFloat(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
            float o = obj.ReadFloat();
            // Widening the float to a double is exact, but the float's rounding shows: a stored
            // 0.1 reads back as about 0.100000001490116.
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ReadDouble(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
            double o = obj.ReadDouble();
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ReadString(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
            string o = obj.ReadString();
            // The C# string is pushed as a Lua string.
            LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ReadBytes(IntPtr L)
    {
        try
        {
            // The slot count picks among three forms: one slot, three slots or four slots.
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
                // With only the buffer given, ReadBytes returns an array of its own, and that
                // array is pushed to Lua.
                byte[] o = obj.ReadBytes();
                ToLua.Push(L, o);
                return 1;
            }
            else if (count == 3)
            {
                LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
                // With three slots, the caller supplies the destination array plus one integer,
                // and the int that ReadBytes returns is the single Lua result.
                byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
                int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
                int o = obj.ReadBytes(arg0, arg1);
                LuaDLL.lua_pushinteger(L, o);
                return 1;
            }
            else if (count == 4)
            {
                LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
                // With four slots, the destination array is followed by two integers, passed in
                // order after truncation, and the int result is pushed.
                byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
                int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
                int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
                int o = obj.ReadBytes(arg0, arg1, arg2);
                LuaDLL.lua_pushinteger(L, o);
                return 1;
            }

            // Two slots, or more than four, match none of the forms and raise this message.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.DataBuffer.ReadBytes");
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ReadBuffer(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
            // The buffer that ReadBuffer returns is pushed as separate userdata from the buffer in
            // slot 1.
            LuaFramework.DataBuffer o = obj.ReadBuffer();
            ToLua.Push(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Seek(IntPtr L)
    {
        // Seek takes the buffer plus two numbers, and each is cast to int with its fraction
        // dropped.
        ToLua.CheckArgsCount(L, 3);
        LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
        int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
        int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
        obj.Seek(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ToBytes(IntPtr L)
    {
        ToLua.CheckArgsCount(L, 1);
        LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
        // ToBytes returns a byte array, which is pushed back to Lua as the single result.
        byte[] o = obj.ToBytes();
        ToLua.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Flush(IntPtr L)
    {
        ToLua.CheckArgsCount(L, 1);
        LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
        obj.Flush();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Clear(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)ToLua.CheckObject<LuaFramework.DataBuffer>(L, 1);
            obj.Clear();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_BIG5Encoding(IntPtr L)
    {
        // The static getters read no stack slots, so they push the same shared value whichever way
        // Lua reaches them.
        ToLua.Push(L, LuaFramework.DataBuffer.BIG5Encoding);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UnicodeEncoding(IntPtr L)
    {
        ToLua.Push(L, LuaFramework.DataBuffer.UnicodeEncoding);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_length(IntPtr L)
    {
        try
        {
            // Here ToObject and a plain cast replace CheckObject. A wrong type throws
            // InvalidCastException, and nil reaches obj.length as null, throwing
            // NullReferenceException. Both are caught below and raised as Lua errors.
            object o = ToLua.ToObject(L, 1);
            LuaFramework.DataBuffer obj = (LuaFramework.DataBuffer)o;
            int ret = obj.length;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    public static void Register(LuaState L)
    {
        // DataBuffer is registered under the Lua name "DataBuffer", with System.Object as its base
        // class.
        L.BeginClass(typeof(LuaFramework.DataBuffer), typeof(System.Object), "DataBuffer");
        // Lua reaches the constructor as "New"; renaming any string here breaks scripts that use
        // the old name.
        L.RegFunction("New", _CreateLuaFramework_DataBuffer);
        L.RegFunction("Close", Close);
        L.RegFunction("WriteBoolean", WriteBoolean);
        L.RegFunction("WriteByte", WriteByte);
        L.RegFunction("WriteUInt16", WriteUInt16);
        L.RegFunction("WriteUInt32", WriteUInt32);
        L.RegFunction("WriteInt32", WriteInt32);
        L.RegFunction("WriteInt64", WriteInt64);
        L.RegFunction("WriteFloat", WriteFloat);
        L.RegFunction("WriteDouble", WriteDouble);
        L.RegFunction("WriteString", WriteString);
        L.RegFunction("WriteBytes", WriteBytes);
        L.RegFunction("WriteBuffer", WriteBuffer);
        L.RegFunction("ReadBoolean", ReadBoolean);
        L.RegFunction("ReadByte", ReadByte);
        L.RegFunction("ReadUInt16", ReadUInt16);
        L.RegFunction("ReadUInt32", ReadUInt32);
        L.RegFunction("ReadInt32", ReadInt32);
        L.RegFunction("ReadInt64", ReadInt64);
        L.RegFunction("ReadFloat", ReadFloat);
        L.RegFunction("ReadDouble", ReadDouble);
        L.RegFunction("ReadString", ReadString);
        L.RegFunction("ReadBytes", ReadBytes);
        L.RegFunction("ReadBuffer", ReadBuffer);
        L.RegFunction("Seek", Seek);
        L.RegFunction("ToBytes", ToBytes);
        L.RegFunction("Flush", Flush);
        L.RegFunction("Clear", Clear);
        // A null setter makes these three properties read-only from Lua.
        L.RegVar("BIG5Encoding", get_BIG5Encoding, null);
        L.RegVar("UnicodeEncoding", get_UnicodeEncoding, null);
        L.RegVar("length", get_length, null);
        // Every RegFunction and RegVar call must come between BeginClass and this EndClass.
        L.EndClass();
    }
}
