using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// J13 local storage, J14 resource loading and downloads, J15 particles; against a server on 127.0.0.1 serving a temp folder.
public class ResourceTests : LuaTest
{
    /// <summary>
    /// A new GUID per test instance keeps parallel or repeated runs from sharing files, and Dispose
    /// deletes this whole folder.
    /// </summary>
    readonly string root = Path.Combine(Path.GetTempPath(), "restest-" + Guid.NewGuid().ToString("N"));
    readonly string site;
    readonly HttpListener server = new HttpListener();
    /// <summary>
    /// Both values are static state read before the constructor changes them, so Dispose can
    /// restore what later tests expect.
    /// </summary>
    readonly string oldDomain = CGGlueMethod.instance.domain, oldPath = CGPreferences.resourcePath;
    readonly CGResourceManager manager;

    public ResourceTests()
    {
        // Files placed here are what the server answers; a URL path maps straight onto a file
        // under this folder.
        site = Directory.CreateDirectory(Path.Combine(root, "site")).FullName;
        // Application.persistentDataPath is read right after, so the variable has to be set first
        // for the resource path to land inside the temp root.
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(root, "data"));
        CGPreferences.resourcePath = Application.persistentDataPath;
        // Binding to port 0 lets the OS choose a free port; the probe is released at once so the
        // HttpListener can take that port.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        server.Prefixes.Add("http://127.0.0.1:" + port + "/");
        server.Start();
        // GetContext blocks, so the server needs its own thread; making it a background thread
        // keeps it from holding the process open.
        new Thread(Serve) { IsBackground = true }.Start();
        CGGlueMethod.instance.domain = "http://127.0.0.1:" + port + "/";
        // The dialog, logo and content fields are filled so that state changes and messages have
        // real components to write into and the tests can read them back.
        manager = new GameObject("CGResourceManager").AddComponent<CGResourceManager>();
        manager.logo = new GameObject("logo").AddComponent<RawImage>();
        manager.event_Check = new GameObject("dialog").AddComponent<UIEvent>();
        manager.text_Content = new GameObject("content").AddComponent<Text>();
        // state is static and may have been left in an error state by an earlier test.
        CGResourceManager.state = CGResourceManager.EState.Normal;
        CGDataPacker.SetDownloadUrls(null); // a round that an earlier test cut short
    }

    public override void Dispose()
    {
        server.Stop();
        CGGlueMethod.instance.domain = oldDomain;
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", null);
        CGPreferences.resourcePath = oldPath;
        Directory.Delete(root, true);
        base.Dispose();
    }

    // GET and HEAD serve the site folder (404 when absent); POST answers "posted " + the body.
    void Serve()
    {
        while (server.IsListening)
        {
            HttpListenerContext c;
            // When Dispose stops the listener, the blocked GetContext throws, and returning ends
            // the thread.
            try { c = server.GetContext(); } catch (Exception) { return; }
            // The leading slash is trimmed because Path.Combine would treat a rooted second part
            // as the whole path and skip the site folder.
            string file = Path.Combine(site, c.Request.Url.AbsolutePath.TrimStart('/'));
            byte[] body = c.Request.HttpMethod == "POST" ? Encoding.UTF8.GetBytes("posted " + new StreamReader(c.Request.InputStream).ReadToEnd())
                : File.Exists(file) ? File.ReadAllBytes(file) : null;
            if (body == null)
                c.Response.StatusCode = 404;
            else
            {
                // HEAD also gets the length so a size check can read it without downloading the
                // body.
                c.Response.ContentLength64 = body.Length;
                if (c.Request.HttpMethod != "HEAD") c.Response.OutputStream.Write(body, 0, body.Length);
            }
            // Closing the response completes it; a 404 goes out with an empty body.
            c.Response.Close();
        }
    }

    /// <summary>
    /// Writes a one-entry zip into the site folder so the server can hand it out as a package.
    /// </summary>
    void Zip(string name, string entry, byte[] content)
    {
        using (ZipArchive zip = ZipFile.Open(Path.Combine(site, name), ZipArchiveMode.Create))
        using (Stream s = zip.CreateEntry(entry).Open())
            s.Write(content, 0, content.Length);
    }

    /// <summary>
    /// Steps up to 500 frames with a 4 ms sleep each time, giving the server thread time to answer,
    /// and stops early once done is true; the final assert fails the test if the condition never
    /// held.
    /// </summary>
    static void RunUntil(Func<bool> done)
    {
        for (int i = 0; i < 500 && !done(); i++)
        {
            Frames.Step();
            Thread.Sleep(4);
        }
        Assert.True(done());
    }

    /// <summary>
    /// Writes plain text at the path the manager reads resources from, creating any folders that
    /// path needs.
    /// </summary>
    static void PutResource(string name, string text)
    {
        string path = CGResourceManager.GetResourcePath(name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
    }

    /// <summary>
    /// Builds a 33-byte buffer holding only the start of a PNG with its IHDR chunk; width and
    /// height are stored in the low byte of their big-endian fields, so only values 0 to 255 fit.
    /// </summary>
    static byte[] Png(int w, int h)
    {
        byte[] d = new byte[33];
        new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R' }.CopyTo(d, 0);
        d[19] = (byte)w;
        d[23] = (byte)h;
        return d;
    }

    [Fact]
    public void LocalFilesReadBackThroughTheirEncryption()
    {
        // The assertions show that text is stored under a .log name and can be read back when the
        // name is given with .txt or with no extension.
        CGResourceManager.WriteText("save/a", "héllo");
        Assert.Equal("héllo", CGResourceManager.ReadText("save/a.txt"));
        // The raw file must not contain the plain text, which shows it is stored encrypted.
        Assert.DoesNotContain("llo", File.ReadAllText(CGResourceManager.GetResourceLocalPath("save/a.log")));
        byte[] bytes = { 1, 2, 3, 250 };
        CGResourceManager.WriteByte("save/b", bytes);
        Assert.Equal(bytes, CGResourceManager.ReadByte("save/b"));
        Assert.NotEqual(bytes, File.ReadAllBytes(CGResourceManager.GetResourceLocalPath("save/b.dat")));

        // A file with an .xml name holding Base64 of CGCrypt output is read back the same way, so
        // ReadText also accepts this older layout.
        File.WriteAllText(CGResourceManager.GetResourceLocalPath("save/old.xml"), Convert.ToBase64String(CGCrypt.Encrypt(Encoding.UTF8.GetBytes("old"))));
        Assert.Equal("old", CGResourceManager.ReadText("save/old"));

        CGResourceManager.RemoveFile("save/a");
        // After removal, and for a folder that never existed, the read methods return null instead
        // of throwing.
        Assert.Null(CGResourceManager.ReadText("save/a"));
        Assert.Null(CGResourceManager.ReadText("nowhere/a"));
        Assert.Null(CGResourceManager.ReadByte("nowhere/b"));
    }

    [Fact]
    public void LoadLocalDataReadsTheSecuredFileAndReportsABadOne()
    {
        CGResourceManager.WriteText("save/local", "{}");
        // Text that is not valid Base64 is what makes the load fail and log.
        File.WriteAllText(CGResourceManager.GetResourceLocalPath("save/bad.log"), "not base64");
        CGCore.instance.localData = null;

        lua.DoString("got = 0 function cb(a) got = got + 1 end");
        CGResourceManager.LoadLocalData("player", "save/local.log", lua.GetFunction("cb"));
        // localData is filled at once, while the Lua callback only runs once frames are stepped.
        Assert.NotNull(CGCore.instance.localData);
        Frames.Run(3);
        Assert.Equal(1.0, Convert.ToDouble(lua["got"]));
        CGResourceManager.LoadLocalData("player", "save/none.log", null);
        // A missing file leaves localData null.
        Assert.Null(CGCore.instance.localData);
        CGResourceManager.LoadLocalData("player", "save/bad.log", null);
        Assert.Contains(Debug.messages, m => m.Contains("LoadLocalData:"));
    }

    [Fact]
    public void PackagesListedOnTheServerAreCountedFetchedAndUnpacked()
    {
        Zip("p1.zip", "hello.txt", Encoding.UTF8.GetBytes("héllo"));
        Zip("p2.zip", "img/b.bin", new byte[] { 7, 8, 9 });
        // One listed package does not exist on the server and answers 404, so the round includes a
        // failure.
        File.WriteAllText(Path.Combine(site, "packages.txt"), "p1.zip\nlost.zip\np2.zip\n");
        CGDataPacker.SetPackageDownloadSizeInfo(null);

        CGResourceManager.CheckPackageSzie();
        // The extra frames give time for the size check results to be applied after the packer
        // reports done.
        RunUntil(() => CGDataPacker.isDone && Time.frameCount > 3);
        // The expected total is the sum of the two zips that exist; the missing one adds nothing.
        Assert.Equal(new FileInfo(Path.Combine(site, "p1.zip")).Length + new FileInfo(Path.Combine(site, "p2.zip")).Length, CGResourceManager.totalDownloadSize);

        CGResourceManager.state = CGResourceManager.EState.Normal;
        CGResourceManager.UpdateDataPacked(false);
        // Two of the three packages download, so the loop waits for a download count of 2 while
        // the packed count below stays at 3.
        RunUntil(() => CGResourceManager.dataDownloadDone && CGDataPacker.isDone && CGResourceManager.dataPackedDownloadCount == 2);
        Assert.True(CGResourceManager.downloadDone);
        Assert.Equal(CGResourceManager.totalDownloadSize, CGResourceManager.downloadedSize);
        Assert.Equal(new[] { 2, 2 }, new[] { CGResourceManager.decompressedCount, CGResourceManager.totalDecompressCount });
        // The load-error dialog text appears because the listed package that is missing failed.
        Assert.Equal("載入資料錯誤，請確定網路連線品質並重新啟動遊戲", manager.text_Content.text);
        Assert.Equal(3, CGResourceManager.dataPackedCount);
        Assert.Equal("héllo", CGResourceManager.DownloadText("hello.txt", false));
        Assert.Equal(new byte[] { 7, 8, 9 }, CGResourceManager.DownloadFile("img/b.bin", false));
        // accessFiles is keyed by package name without .zip and records whether that package was
        // unpacked.
        Assert.True(CGDataPacker.accessFiles["p2"]);
        Assert.False(CGDataPacker.accessFiles["lost"]);
        Assert.Contains(Debug.messages, m => m.Contains("lost") && m.StartsWith("Error"));
        Assert.Null(CGResourceManager.DownloadText("absent.txt", false));

        // a new round starts from zero
        CGResourceManager.UpdateDataPacked(false, "p1");
        Assert.False(CGResourceManager.dataDownloadDone);
        RunUntil(() => CGDataPacker.isDone && CGResourceManager.dataPackedDownloadCount == 1);
        // downloadedSize now equals the size of p1 alone, which shows the earlier total was
        // cleared.
        Assert.Equal(new FileInfo(Path.Combine(site, "p1.zip")).Length, CGResourceManager.downloadedSize);
        Assert.Equal(1, CGResourceManager.totalDecompressCount);
    }

    [Fact]
    public void PackagesThatCannotBeUnpackedOrWrittenShowTheirDialogs()
    {
        // Text saved under a zip name fails to unpack and leads to the decompress-error state.
        File.WriteAllText(Path.Combine(site, "bad.zip"), "not a zip");
        Zip("deep.zip", "blocked/x.txt", new byte[] { 1 });
        // A file sits where the zip entry needs a folder, so unpacking deep.zip fails on write and
        // leads to the save-error state.
        PutResource("blocked", "a file where a folder goes");
        foreach (var (package, state, text) in new[] { ("bad", CGResourceManager.EState.DepressError, "解壓縮失敗，請重新啟動遊戲"),
            ("deep", CGResourceManager.EState.SaveDataError, "儲存資料錯誤，請檢查記憶體空間") })
        {
            CGResourceManager.UpdateDataPacked(false, package);
            RunUntil(() => CGResourceManager.state == state);
            Assert.Equal(text, manager.text_Content.text);
            // Neither package counts as reachable or downloaded after its error.
            Assert.False(CGDataPacker.accessFiles[package]);
            Assert.Equal(0, CGResourceManager.dataPackedDownloadCount);
        }
    }

    [Fact]
    public void UpdateLuaScriptsCountsTheLoadingScriptAPackageBrought()
    {
        manager.uiLoading = new GameObject("loading");
        manager.uiResource = new GameObject("resource");
        manager.logoBG = new GameObject("bg").AddComponent<Image>();
        manager.loadingSlider = new GameObject("slider").AddComponent<UISlider>();
        manager.loadingText_Loading = new GameObject("text").AddComponent<Text>();
        // UpdateLuaScripts needs the Lua side started, so Main is run until it reports Complete.
        StartTests.NewStart();
        RunUntil(() => LuaFramework.Main.state == LuaFramework.Main.EState.Complete);

        Zip("scripts.zip", "lua/Loading.lua", Encoding.UTF8.GetBytes("return 1"));
        CGResourceManager.UpdateDataPacked(false, "scripts");
        RunUntil(() => CGResourceManager.dataPackedDownloadCount == 1);
        CGResourceManager.UpdateLuaScripts();
        RunUntil(() => !manager.uiLoading.activeSelf);
        // Only the loading script from the package is counted, so the slider shows one file out of
        // all the Lua files.
        Assert.Equal(1f / CGLuaSubsystem.AllFiles.Length, manager.loadingSlider.value);
        // Quitting shuts down the Lua state that NewStart created, so later tests begin without
        // it.
        Frames.Quit();
    }

    [Fact]
    public void LoadCallsEveryCallerOnceLoadedAndNilWhenMissing()
    {
        PutResource("ui_login", "login");
        PutResource("cfg.dart", "a=1");
        lua.DoString("n = 0 function got(a) n = n + 1 last = a end function miss(a) missed = (a == nil) end function data(t) text = t end");
        LuaFunction got = lua.GetFunction("got");
        // Two loads of the same name both get their callback, and no callback runs before frames
        // are stepped.
        CGResourceManager.Load("ui_login", "panel", got);
        CGResourceManager.Load("ui_login", "panel", got);
        CGResourceManager.Load("gone", null, lua.GetFunction("miss"));
        // LoadData finds the file saved as cfg.dart when asked for cfg.
        CGResourceManager.LoadData("cfg", null, lua.GetFunction("data"));
        Assert.Equal(0.0, Convert.ToDouble(lua["n"]));
        Frames.Run(2);
        Assert.Equal(2.0, Convert.ToDouble(lua["n"]));
        Assert.Equal("login", ((TextAsset)lua["last"]).text);
        Assert.True((bool)lua["missed"]);
        Assert.Equal("a=1", ((TextAsset)lua["text"]).text);

        File.Delete(CGResourceManager.GetResourcePath("ui_login"));
        // The asset is still held under the panel tag, so this load answers at once, with no
        // frames, even though the file is gone, which makes n 3.
        CGResourceManager.Load("ui_login", null, got);
        Assert.Equal(3.0, Convert.ToDouble(lua["n"]));
        // Unloading the tag drops the held asset, so the next load goes to disk, finds nothing and
        // passes nil, which makes n 4.
        CGResourceManager.Unload("panel");
        CGResourceManager.Load("ui_login", null, got);
        Frames.Run(2);
        Assert.Equal(4.0, Convert.ToDouble(lua["n"]));
        Assert.Null(lua["last"]);
    }

    [Fact]
    public void TexturesLoadAsSpritesAndAMissingOneCallsTheExceptionFunction()
    {
        // The 3x2 PNG is written where the texture loaders look for packed local files.
        CGResourceManager.WriteByteAtPackedLocal("logo.png", Png(3, 2));
        lua.DoString("function shown(s) sprite = s end function failed() fail = true end function notcalled() hit = true end");
        CGResourceManager.LoadTexture("logo.png", lua.GetFunction("shown"));
        // For a missing texture only the exception function runs, and the success function is
        // never called.
        CGResourceManager.LoadTextureByCoroutine("gone.png", 0, lua.GetFunction("notcalled"), lua.GetFunction("failed"));
        Frames.Run(3);
        Sprite sprite = (Sprite)lua["sprite"];
        Assert.Equal(new Vector2(3, 2), new Vector2(sprite.rect.width, sprite.rect.height));
        Assert.True((bool)lua["fail"]);
        Assert.Null(lua["hit"]);
    }

    [Fact]
    public void SiteAnswersDialogClearMemoryAndErrorStates()
    {
        File.WriteAllText(Path.Combine(site, "ver.txt"), "1.2.3");
        // SendSite returns the body for an existing file and null for a 404.
        Assert.Equal("1.2.3", CGResourceManager.SendSite("ver.txt"));
        Assert.Null(CGResourceManager.SendSite("none.txt"));
        MemoryStream zipped = new MemoryStream();
        using (GZipStream gz = new GZipStream(zipped, CompressionMode.Compress))
            gz.Write(Encoding.UTF8.GetBytes("receipt"), 0, 7);
        // The server echoes the body it receives, so getting "posted receipt" back shows the gzip
        // data arrives unpacked as plain text.
        Assert.Equal("posted receipt", CGResourceManager.SendRecipt("pay", zipped.ToArray()));

        lua.DoString("function answer(e) answered = e end function cleared() done = true end");
        CGResourceManager.ShowMessage("hi", lua.GetFunction("answer"));
        Assert.Equal("hi", manager.text_Content.text);
        // With the default event type, a press does not answer the message.
        manager.event_Check.eventTrigger.onDownEvent(manager.event_Check.gameObject);
        Assert.Null(lua["answered"]);
        manager.event_Check.eventType = UILuaEventType.YES;
        manager.event_Check.eventTrigger.onDownEvent(manager.event_Check.gameObject);
        Assert.NotNull(lua["answered"]);

        // The callback has not run after 1.5 seconds but has by 2.5 seconds, so the delay falls in
        // that window.
        CGResourceManager.ClearMemory(1, 1, lua.GetFunction("cleared"));
        Frames.RunFor(1.5f);
        Assert.Null(lua["done"]);
        Frames.RunFor(1f);
        Assert.True((bool)lua["done"]);

        // Setting state alone shows the dialog text and hides the logo.
        CGResourceManager.state = CGResourceManager.EState.LoadDataError;
        Assert.Equal("載入資料錯誤，請確定網路連線品質並重新啟動遊戲", manager.text_Content.text);
        Assert.False(manager.logo.gameObject.activeSelf);
        CGResourceManager.state = CGResourceManager.EState.Normal;
        // language.Get maps known keys and returns an unknown key unchanged.
        Assert.Equal("Loading", CGPreferences.language.Get("載入遊戲"));
        Assert.Equal("other", CGPreferences.language.Get("other"));
    }

    [Fact]
    public void ParticlesLoadOncePlaceHideAndReuse()
    {
        // Empty prefab files are enough for the particle loader to build an instance.
        PutResource("12.prefab", "");
        PutResource("13.prefab", "");
        CGParticleManager.SwitchParticle(true);
        Transform parent = new GameObject("parent").transform, other = new GameObject("other").transform;

        CGParticleManager.Play(12, parent);
        CGParticleManager.Play(12, parent);
        // Id 99 has no prefab, so only the two plays of 12 add children.
        CGParticleManager.Play(99, parent);
        Frames.Run(2);
        Assert.Equal(2, parent.childCount);
        GameObject placed = parent.GetChild(0).gameObject;
        Assert.Equal("12", placed.name);
        // Each placed particle is a holder named after the id with one child inside.
        Assert.Equal(1, placed.transform.childCount);

        CGParticleManager.Stop(12);
        Assert.False(placed.activeSelf);
        // Playing after Stop reuses the hidden instance, shows it again and moves it under the new
        // parent.
        CGParticleManager.Play(12, other);
        Assert.True(placed.activeSelf);
        Assert.Same(other, placed.transform.parent);
        CGParticleManager.PlayLoop(12, parent);
        Assert.Equal(1, parent.childCount);
        // The one child under parent after PlayLoop is not the instance that was moved to other.
        Assert.NotSame(placed, parent.GetChild(0).gameObject);

        lua.DoString("function loaded() n = (n or 0) + 1 end");
        // Load calls its function once, and PreLoad readies 13 so the Play that follows adds a
        // child at once without frames.
        CGParticleManager.Load(12, lua.GetFunction("loaded"));
        CGParticleManager.PreLoad(13);
        Frames.Run(2);
        Assert.Equal(1.0, Convert.ToDouble(lua["n"]));
        CGParticleManager.Play(13, parent);
        Assert.Equal(2, parent.childCount);
        // Turning particles off removes every placed instance under both parents.
        CGParticleManager.SwitchParticle(false);
        Assert.Equal(0, parent.childCount + other.childCount);
        CGParticleManager.SwitchParticle(true);
        CGParticleManager.Play(12, parent);
        Assert.Equal(1, parent.childCount);
        CGParticleManager.SwitchParticle(false);
    }
}
