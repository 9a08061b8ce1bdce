/*
 * Checks the C# classes reached from Lua through LuaBinder: properties and methods on wrapped
 * components, Lua functions turned into typed delegates by DelegateFactory, the DataBuffer
 * read/write API, and the messages raised by wrong calls. Most checks are Lua assert calls inside
 * DoString, so a failed assert surfaces from DoString as a LuaException. The rest read Lua globals
 * back in C#.
 */
using System;
using System.Text;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

// J2 wraps reached from Lua, J3 Lua functions as delegates, J4 DataBuffer; then their error paths.
public class LuaRuntimeTests : LuaTest
{
    [Fact]
    public void LuaCallsTheBoundClasses()
    {
        lua["poly"] = new GameObject("p").AddComponent<UIPolygon>();
        UIEvent a = new GameObject("a").AddComponent<UIEvent>();
        UIEvent b = new GameObject("b").AddComponent<UIEvent>();
        lua["a"] = a;
        lua["b"] = b;
        lua.DoString(@"
            poly.Sides = 6
            assert(poly.Sides == 6)
            poly.VerticesDistances = { 1, 0.5 }
            a:SetListener(4, function() end, 'click.ogg', false)
            a.parameter = 'x'
            assert(a.parameter == 'x' and a.clickAudioPath == 'click.ogg')
            assert(not (a == b) and a == a)");
        // The two-entry Lua table assigned to VerticesDistances arrives as a float array with the
        // same values.
        Assert.Equal(new[] { 1f, 0.5f }, ((UIPolygon)lua["poly"]).VerticesDistances);
        Assert.False(a.clickScale);
        UnityEngine.Object.DestroyImmediate(a);
        UnityEngine.Object.DestroyImmediate(b);
        lua["gone"] = a;
        // After DestroyImmediate, a pushed destroyed component reads as nil in Lua, and two
        // destroyed objects compare equal there.
        lua.DoString("assert(gone == nil and a == b)");
    }

    [Fact]
    public void LuaFunctionsBecomeDelegates()
    {
        lua.DoString(@"
            function less(i, j) return i < j end
            function square(x) return x * x end
            function moved(v) V = v.x + v.y end
            function count(self, n) self.n = (self.n or 0) + n end
            T = {}");
        // CreateDelegate builds a delegate of the asked type that calls the Lua function; the Lua
        // boolean from less comes back as the delegate's bool.
        var less = (UIScrollContent.OnItemChange)DelegateFactory.CreateDelegate(typeof(UIScrollContent.OnItemChange), lua.GetFunction("less"));
        Assert.True(less(1, 2));
        Assert.False(less(3, 2));
        var square = (Func<int, int>)DelegateFactory.CreateDelegate(typeof(Func<int, int>), lua.GetFunction("square"));
        Assert.Equal(49, square(7));
        ((UnityAction<Vector2>)DelegateFactory.CreateDelegate(typeof(UnityAction<Vector2>), lua.GetFunction("moved")))(new Vector2(1, 2));
        // The Vector2 reaches Lua with x and y fields, and Lua numbers come back as double, hence
        // 3.0.
        Assert.Equal(3.0, lua["V"]);

        LuaFunction count = lua.GetFunction("count");
        int csharp = 0;
        // Passing T binds it as the self argument, so every call runs count(T, n).
        Action<int> both = (Action<int>)DelegateFactory.CreateDelegate(typeof(Action<int>), count, (LuaTable)lua["T"]);
        both += n => csharp += n;
        both(2);
        // RemoveDelegate takes a fresh LuaFunction for the same function and still drops the Lua
        // part, leaving only the C# lambda.
        both = (Action<int>)DelegateFactory.RemoveDelegate(both, lua.GetFunction("count"));
        both(5);
        lua.DoString("assert(T.n == 2)");
        // Worked through: both(2) sets T.n and csharp to 2; both(5) reaches only C#, so csharp
        // becomes 7 and T.n stays 2.
        Assert.Equal(7, csharp);
    }

    [Fact]
    public void DataBufferRoundTripsEveryType()
    {
        // The fixed-width writes take 1+1+2+4+4+8+4+8 = 32 bytes. # gives the string's UTF-8 byte
        // count, 13, with 4 more before it and 8 for the nested buffer, so b.length is 57. Seek
        // origin 2 counts from the end, so -4 lands on the nested 7; origin 0 counts from the
        // start, so 1 skips the boolean. 9007199254740993 is 2^53 + 1, which a double cannot hold,
        // so the Int64 round trip must keep full precision.
        lua.DoString(@"
            local b = DataBuffer.New()
            b:WriteBoolean(true) b:WriteByte(200) b:WriteUInt16(65000) b:WriteUInt32(4000000000)
            b:WriteInt32(-5) b:WriteInt64(-1234567890123) b:WriteFloat(1.5) b:WriteDouble(0.1)
            b:WriteString('héllo 中文')
            local inner = DataBuffer.New() inner:WriteInt32(7) b:WriteBuffer(inner)
            local c = DataBuffer.New()
            c:WriteBytes(b:ToBytes())
            assert(c:ReadBoolean() == true and c:ReadByte() == 200 and c:ReadUInt16() == 65000)
            assert(c:ReadUInt32() == 4000000000 and c:ReadInt32() == -5 and c:ReadInt64() == -1234567890123)
            assert(c:ReadFloat() == 1.5 and c:ReadDouble() == 0.1 and c:ReadString() == 'héllo 中文')
            assert(c:ReadBuffer():ReadInt32() == 7)
            assert(b.length == 32 + 4 + #'héllo 中文' + 8 and c.length == b.length)
            c:Seek(-4, 2) assert(c:ReadInt32() == 7)
            c:Seek(1, 0) assert(c:ReadByte() == 200)
            c:Clear() assert(c.length == 0)
            local d = DataBuffer.New() d:WriteInt64(9007199254740993) assert(d:ReadInt64() == 9007199254740993)
            Big5, Unicode = DataBuffer.BIG5Encoding, DataBuffer.UnicodeEncoding");
        var big5 = (Encoding)lua["Big5"];
        // BIG5Encoding is code page 950 and round-trips traditional Chinese text; UnicodeEncoding
        // equals Encoding.Unicode.
        Assert.Equal(950, big5.CodePage);
        Assert.Equal("繁體中文", big5.GetString(big5.GetBytes("繁體中文")));
        Assert.Equal(Encoding.Unicode, lua["Unicode"]);
    }

    [Fact]
    public void WrongCallsRaiseLuaErrorsNamingTheFunction()
    {
        lua["poly"] = new GameObject("p").AddComponent<UIPolygon>();
        // pcall catches each error, so the chunk keeps running and every message lands in one of
        // the globals E1 to E6.
        lua.DoString(@"
            local function err(f, ...) local ok, m = pcall(f, ...) assert(not ok) return m end
            local b = DataBuffer.New()
            E1 = err(DataBuffer.New, 1)
            E2 = err(b.WriteInt32, b)
            E3 = err(b.WriteInt32, b, 'x')
            E4 = err(b.ReadInt32, 5)
            E5 = err(function() poly.Sides = 'six' end)
            E6 = err(b.ReadInt32, b)");
        Assert.Contains("DataBuffer.New", (string)lua["E1"]);
        Assert.Contains("'DataBuffer.WriteInt32' takes '1' arguments", (string)lua["E2"]);
        // Self is argument #1, so a wrong value for WriteInt32's single parameter is #2, and
        // passing 5 in place of self fails on #1.
        Assert.Contains("bad argument #2 to 'DataBuffer.WriteInt32' (number expected, got string)", (string)lua["E3"]);
        Assert.Contains("bad argument #1 to 'DataBuffer.ReadInt32'", (string)lua["E4"]);
        Assert.Contains("'UIPolygon.Sides' (number expected", (string)lua["E5"]);
        // Reading from an empty buffer fails with a message prefixed by the method name.
        Assert.Contains("DataBuffer.ReadInt32: ", (string)lua["E6"]);
    }

    [Fact]
    public void ALuaErrorInACallbackReachesCSharp()
    {
        lua.DoString("function fail(x) error('bad value ' .. x) end");
        var fail = (Action<int>)DelegateFactory.CreateDelegate(typeof(Action<int>), lua.GetFunction("fail"));
        // A Lua error() inside a delegate call comes out of the C# call as a LuaException carrying
        // the Lua message.
        LuaException e = Assert.Throws<LuaException>(() => fail(3));
        Assert.Contains("bad value 3", e.Message);
    }
}
