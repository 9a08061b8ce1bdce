/*
 * Checks the runtime helpers: the Coroutines scheduler, the zlib file pack, LuaHelper's thread
 * callbacks, encodings and transform helpers, notifications, CGHttp, folder copying and the FPS
 * overlay. Each test starts with frames reset and a fresh Coroutines component. Notify records the
 * last cause reported for each coroutine, so the tests can check how each one ended. Asynchronous
 * results are observed by stepping frames, and a few tests stand up their own local HTTP server or
 * temp folders and remove them afterwards.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;
using Cause = Coroutines.ENotifyCause;

// J16 coroutine scheduler, J18 HTTP, J19 LuaHelper, J20 notifications, J23 file pack, J24 copy folder, J25 FPS overlay.
public class RuntimeTests
{
    /// <summary>
    /// Holds only the last cause per coroutine; a later notification overwrites an earlier one.
    /// </summary>
    readonly Dictionary<Coroutines.CoroutineInfo, Cause> causes = new Dictionary<Coroutines.CoroutineInfo, Cause>();

    public RuntimeTests()
    {
        // Resets the frame clock first so timings and frame counts in each test start from zero.
        Frames.Reset();
        new GameObject("Coroutines").AddComponent<Coroutines>();
    }

    void Notify(Coroutines.CoroutineInfo info, Cause cause) { causes[info] = cause; }

    static IEnumerator Inner(List<string> log) { log.Add("inner"); yield return null; log.Add("inner done"); }

    static IEnumerator Outer(List<string> log)
    {
        yield return null;
        yield return Inner(log);
        // Holds Outer after Inner ends until half a second of frame time passes, which is why ten
        // frames are not enough to finish.
        yield return new WaitForSeconds(0.5f);
        log.Add("outer done");
    }

    static IEnumerator Forever(Action step) { while (true) { step?.Invoke(); yield return null; } }

    /// <summary>
    /// Throws on its second step, after one frame, so the error is reported from inside the
    /// scheduler's run.
    /// </summary>
    static IEnumerator Throws() { yield return null; throw new InvalidOperationException("boom"); }

    [Fact]
    public void CoroutineRunsNestedAndWaitsThenNotifiesOk()
    {
        List<string> log = new List<string>();
        Coroutines.CoroutineInfo info = Coroutines.Start(Outer(log), Notify);
        Frames.Run(10);
        Assert.Equal(new[] { "inner", "inner done" }, log);
        Assert.True(info.IsRunning);
        Frames.RunFor(0.5f);
        Assert.Equal("outer done", log.Last());
        Assert.Equal(Cause.Ok, causes[info]);
        Assert.False(Coroutines.Exist(info));
        Assert.Equal(0, Coroutines.coroutineCount);
    }

    [Fact]
    public void CoroutineTimesOutStopsBySenderAndReportsErrors()
    {
        // The float argument is a timeout in seconds, and the string arguments are sender tags
        // that StopCoroutine can match.
        Coroutines.CoroutineInfo slow = Coroutines.Start(Forever(null), Notify, 0.1f);
        Coroutines.CoroutineInfo mine = Coroutines.Start(Forever(null), Notify, "me");
        Coroutines.CoroutineInfo other = Coroutines.Start(Forever(null), Notify, "other");
        Coroutines.CoroutineInfo bad = Coroutines.Start(Throws(), Notify);
        Frames.Run(3);
        Assert.Equal(Cause.Error, causes[bad]);
        Assert.Equal("boom", bad.errorMessage);
        // Stopping by tag notifies Break at once and leaves the other tagged coroutine running.
        Coroutines.StopCoroutine("me");
        Assert.Equal(Cause.Break, causes[mine]);
        Assert.False(causes.ContainsKey(other));
        Frames.RunFor(0.1f);
        Assert.Equal(Cause.TimeOut, causes[slow]);
        Assert.True(other.IsRunning);
        // Only the coroutine tagged "other" is still counted after the others stop, time out or
        // fail.
        Assert.Equal(1, Coroutines.coroutineCount);
    }

    [Fact]
    public void CoroutinesWaitOnAnEventUntilContinued()
    {
        Coroutines.CoroutineEvent ev = new Coroutines.CoroutineEvent();
        int done = 0;
        IEnumerator Wait() { yield return ev; done++; }
        Coroutines.CoroutineInfo first = Coroutines.Start(Wait(), Notify);
        Coroutines.Start(Wait(), Notify);
        Coroutines.Start(Wait(), Notify);
        Frames.Run(10);
        Assert.Equal(0, done);
        // PendingTime grows while a coroutine waits on the event.
        Assert.True(first.PendingTime > 0);
        // Continue releases exactly one waiter, and ContinueAll releases the rest.
        ev.Continue();
        Frames.Run(2);
        Assert.Equal(1, done);
        Assert.Equal(Cause.Ok, causes[first]);
        ev.ContinueAll();
        Frames.Run(2);
        Assert.Equal(3, done);
    }

    [Fact]
    public void TwoHundredCoroutinesAllFinish()
    {
        int steps = 0;
        IEnumerator Few() { for (int i = 0; i < 3; i++) { steps++; yield return null; } }
        for (int i = 0; i < 200; i++) Coroutines.Start(Few(), Notify);
        Assert.Equal(200, Coroutines.coroutineCount);
        Frames.Run(6);
        // Each coroutine takes three steps, so 200 of them give 600, and all finish within six
        // frames.
        Assert.Equal(600, steps);
        Assert.Equal(200, causes.Values.Count(c => c == Cause.Ok));
        Assert.Equal(0, Coroutines.coroutineCount);
    }

    [Fact]
    public void OverBudgetFramesDelayTheOthersAtMostThreeTimes()
    {
        // With a zero budget every frame goes over, which makes the scheduler hold back the
        // coroutine that did not run.
        Coroutines.SetCostTimeLimit(1000, 0);
        int a = 0, b = 0;
        Coroutines.Start(Forever(() => a++));
        Coroutines.Start(Forever(() => b++));
        Frames.Run(9);
        Assert.Equal(9, a);
        // The second coroutine ran 2 times in 9 frames while the first ran every frame, in line
        // with it being held back at most three frames in a row.
        Assert.Equal(2, b);
    }

    [Fact]
    public void GeneratePackWritesAnIndexAndZlibData()
    {
        string dir = Directory.CreateTempSubdirectory("h8pack").FullName, path = dir + "/a.pack";
        // Each source is its own name repeated 50, 100 and 150 times, which gives data that
        // compresses and lengths that differ.
        ZSourceData[] src = new[] { "one.txt", "二.lua", "three.bin" }.Select((n, i) => new ZSourceData
            { name = n, data = Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat(n, 50 * (i + 1)))) }).ToArray();
        long size = ZlibFilesPack.GeneratePack(path, src);
        byte[] pack = File.ReadAllBytes(path);
        Assert.Equal(pack.Length, size);
        ZPackHeader header = new ZPackHeader();
        ZFileInfo[] infos = header.ReadInfos(pack, 0, pack.Length);
        Assert.Equal(3, header.fileNum);
        Assert.Equal(src.Select(s => s.name), infos.Select(i => i.name));
        // The layout read here is 8 header bytes, then the index of infosSize bytes, then each
        // file's compressed data back to back in source order.
        int off = 8 + header.infosSize;
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(src[i].data.Length, infos[i].rawSize);
            MemoryStream raw = new MemoryStream();
            new ZLibStream(new MemoryStream(pack, off, infos[i].cmpSize), CompressionMode.Decompress).CopyTo(raw);
            Assert.Equal(src[i].data, raw.ToArray());
            off += infos[i].cmpSize;
        }
        // The last blob ends exactly at the file's end, so nothing follows the data.
        Assert.Equal(pack.Length, off);
        // A buffer one byte short of the full index makes ReadInfos return null.
        Assert.Null(header.ReadInfos(pack, 0, 8 + header.infosSize - 1));

        ZSourceData[] many = Enumerable.Range(0, 600).Select(i => new ZSourceData { name = "file" + i + ".txt", data = new byte[1] }).ToArray();
        // With 600 entries GeneratePack returns 0 and writes no file.
        Assert.Equal(0, ZlibFilesPack.GeneratePack(dir + "/b.pack", many));
        Assert.False(File.Exists(dir + "/b.pack"));
        Directory.Delete(dir, true);
    }

    [Fact]
    public void ThreadEventsCallLuaBackOnALaterFrame()
    {
        using LuaState lua = new LuaState();
        lua.Start();
        LuaBinder.Bind(lua);
        lua.DoString("function onText(s) text = s end function onBytes(s) bytes = s end");
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "{\"a\":1}");
        MemoryStream gz = new MemoryStream();
        using (GZipStream z = new GZipStream(gz, CompressionMode.Compress, true)) z.Write(Encoding.UTF8.GetBytes("extracted"));
        LuaHelper.OnJsonCallFunc(file, lua.GetFunction("onText"));
        LuaHelper.OnCallLuaFunc(new LuaByteBuffer { buffer = gz.ToArray() }, lua.GetFunction("onBytes"));
        LuaHelper.OnJsonCallFunc(file + ".missing", lua.GetFunction("onText"));
        // Even after the worker threads have had time to finish, no callback runs until a frame is
        // stepped.
        Thread.Sleep(200);
        Assert.Null(lua["text"]);
        // Steps up to 300 frames until both callbacks have run and the missing file has been
        // logged.
        for (int i = 0; i < 300 && (lua["text"] == null || lua["bytes"] == null || !Debug.messages.Any(m => m.Contains(".missing"))); i++)
        {
            Frames.Step();
            Thread.Sleep(10);
        }
        Assert.Equal("{\"a\":1}", lua["text"]);
        // The bytes callback receives the gzip buffer unpacked to text.
        Assert.Equal("extracted", lua["bytes"]);
        Assert.Contains(Debug.messages, m => m.StartsWith("Exception") && m.Contains(".missing"));
        File.Delete(file);
    }

    [Fact]
    public void LuaHelperDefinesEncodingsAndBytes()
    {
        // The test build defines UNITY_ANDROID and not UNITY_IPHONE.
        Assert.True(LuaHelper.CheckDefine("UNITY_ANDROID"));
        Assert.False(LuaHelper.CheckDefine("UNITY_IPHONE"));
        Assert.Equal("中文", LuaHelper.BytesToString(LuaHelper.GetEncoding(950), new byte[] { 0xA4, 0xA4, 0xA4, 0xE5 }));
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", LuaHelper.MD5("abc"));
        byte[] bytes = LuaHelper.StringToInt64("1234567890123");
        // 1234567890123 is 0x11F71FB04CB, stored as eight bytes with the high byte first, and
        // Int64ToString reverses this.
        Assert.Equal(new byte[] { 0, 0, 1, 0x1F, 0x71, 0xFB, 0x04, 0xCB }, bytes);
        Assert.Equal("1234567890123", LuaHelper.Int64ToString(bytes));
    }

    [Fact]
    public void FindChildRecursivelySkipsInactiveUnlessAskedAndCentresRects()
    {
        Transform root = new GameObject("root").transform;
        GameObject hidden = new GameObject("hidden");
        hidden.transform.SetParent(root, false);
        new GameObject("x").transform.SetParent(hidden.transform, false);
        hidden.SetActive(false);
        // A child under an inactive object is skipped unless inactive objects are asked for, and
        // the inactive object itself is skipped too.
        Assert.Null(LuaHelper.FindChildRecursively(root, "x", false));
        Assert.Equal("x", LuaHelper.FindChildRecursively(root, "x", true).name);
        Assert.Null(LuaHelper.FindChildRecursively(root, "hidden", false));

        RectTransform rt = (RectTransform)new GameObject("r", typeof(RectTransform)).transform;
        rt.localPosition = new Vector3(10, 20, 0);
        rt.sizeDelta = new Vector2(100, 50);
        // The centre is the local position plus half the size: (10 + 100/2, 20 + 50/2) = (60, 45).
        Assert.Equal(new Vector2(60, 45), LuaHelper.GetRectTransformCenter(rt));
    }

    [Fact]
    public void DoTweenMoveReachesTheTargetAfterItsTime()
    {
        Transform t = new GameObject("t").transform;
        LuaHelper.DoTweenMove(t, new Vector3(10, 0, 0), 0.5f);
        Frames.RunFor(0.25f);
        // The range allows for easing around the halfway value of 5.
        Assert.InRange(t.position.x, 4f, 6f);
        Frames.RunFor(0.3f);
        Assert.Equal(new Vector3(10, 0, 0), t.position);
    }

    [Fact]
    public void LogLuaCallstackLogsTheLuaTraceback()
    {
        using LuaState lua = new LuaState();
        lua.BeginClass(typeof(RuntimeTests), null, "T");
        // A C function registered under table T lets Lua code call LogLuaCallstack from inside a
        // Lua call.
        lua.RegFunction("Trace", L => { LuaHelper.LogLuaCallstack(L, "here"); return 0; });
        lua.EndClass();
        lua.DoString("function caller() T.Trace() end caller()", "chunk");
        string log = Debug.messages.Last();
        Assert.StartsWith("Log: here\nstack traceback:", log);
        Assert.Contains("caller", log);
    }

    [Fact]
    public void NotificationsRegisterOnceAndAlarm()
    {
        int registered = NotificationServices.registerCount;
        LuaHelper.InitNotification();
        LuaHelper.InitNotification();
        // Two calls register only once.
        Assert.Equal(registered + 1, NotificationServices.registerCount);
        LuaHelper.ClearAllNotifications("n");
        // Clearing with nothing scheduled logs an error.
        Assert.Equal("Error: nothing to notify", Debug.messages.Last());
        LuaHelper.AddNotifications(60, "title", "sub", "body");
        Assert.Equal("body", AlarmClock.alarms.Last().content);
        int cancelled = NotificationServices.cancelledIndices.Count;
        LuaHelper.ClearAllNotifications("n");
        // After one alarm was added, clearing cancels one more index.
        Assert.Equal(cancelled + 1, NotificationServices.cancelledIndices.Count);
    }

    [Fact]
    public void CGHttpGetsAndPostsAndGivesNullWithoutServer()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        // A free port is found the same way as in ResourceTests, and the listener answers with the
        // method and the body it received.
        string url = "http://127.0.0.1:" + port + "/api/";
        using HttpListener server = new HttpListener();
        server.Prefixes.Add(url);
        server.Start();
        Task.Run(async () =>
        {
            while (server.IsListening)
            {
                HttpListenerContext ctx = await server.GetContextAsync();
                string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                byte[] reply = Encoding.UTF8.GetBytes(ctx.Request.HttpMethod + " " + body);
                ctx.Response.OutputStream.Write(reply);
                ctx.Response.Close();
            }
        });
        Assert.Equal("GET ", CGHttp.Get(url));
        Assert.Equal("POST a=1", CGHttp.Post(url, "a=1"));
        server.Stop();
        // With the server stopped, both calls return null instead of throwing.
        Assert.Null(CGHttp.Get(url));
        Assert.Null(CGHttp.Post(url, "a=1"));
    }

    [Fact]
    public void UnityCopyFolderCopiesATreeIntoTheAssets()
    {
        string name = "h8copy" + Guid.NewGuid().ToString("N"), src = UnityFolder.GetPathUnderProject(name);
        Directory.CreateDirectory(src + "/sub/deep");
        File.WriteAllText(src + "/top.txt", "t");
        File.WriteAllText(src + "/sub/deep/d.txt", "d");
        // The copy places the folder's contents directly under Assets and keeps its sub-folders.
        new UnityCopyFolder().CopyProjectPathToAssets(name);
        Assert.Equal("t", File.ReadAllText(UnityFolder.GetPathUnderAssets("top.txt")));
        Assert.Equal("d", File.ReadAllText(UnityFolder.GetPathUnderAssets("sub/deep/d.txt")));
        File.Delete(UnityFolder.GetPathUnderAssets("top.txt"));
        Directory.Delete(UnityFolder.GetPathUnderAssets("sub"), true);
        Directory.Delete(src, true);
    }

    [Fact]
    public void FpsDisplayDrawsSmoothedTimeAndMemory()
    {
        new GameObject("fps").AddComponent<FPSDisplay>();
        // 200 frames give the smoothed frame time enough frames to settle.
        Frames.Run(200);
        string[] lines = GUI.lastLabel.Split(Environment.NewLine);
        Assert.Equal("16.7 ms (60 fps)", lines[0]);
        Assert.Matches(@"^A：\d+\.\d MB, R：\d+\.\d MB$", lines[1]);
        Assert.Equal(60, Application.targetFrameRate);
    }
}
