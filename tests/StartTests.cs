/*
 * Checks Main's start-up: the stages it passes through, the managers it places on one object, the
 * single main Lua state, Restart, and how Lua errors name missing files. NewStart resets Main's
 * static stage and the resource layer's initialised flags so every test starts again from None.
 * Stages steps frames and records each stage change until Complete or 30 frames. ResourceTests
 * also calls NewStart, to get a running Lua side.
 */
using System.Collections.Generic;
using System.IO;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

// J1 the start: Main's stages, the managers, the one Lua state; Restart; a missing Lua file.
public class StartTests
{
    static void NewMain()
    {
        Frames.Reset();
        NewStart();
    }

    // Main's stage and the resource layer are static and initialise once per process; each start begins them anew.
    internal static void NewStart()
    {
        // The setters are not public, so reflection is used to put the static stage back to None.
        typeof(Main).GetProperty("state").GetSetMethod(true).Invoke(null, new object[] { Main.EState.None });
        typeof(CGResourceManager).GetProperty("initialized").GetSetMethod(true).Invoke(null, new object[] { false });
        CGResourceManager.loaded = false;
        new GameObject("Main").AddComponent<Main>();
    }

    static List<Main.EState> Stages()
    {
        List<Main.EState> seen = new List<Main.EState>();
        // Records a stage only when it changes, so the list shows the order of stages and not how
        // many frames each took.
        for (int i = 0; i < 30 && Main.state != Main.EState.Complete; i++)
        {
            Frames.Step();
            if (seen.Count == 0 || seen[seen.Count - 1] != Main.state)
                seen.Add(Main.state);
        }
        return seen;
    }

    static readonly Main.EState[] AllStages = { Main.EState.ResourceInitializing, Main.EState.LuaInitializing, Main.EState.GameInitializing, Main.EState.Complete };

    static double OnePlusOne(LuaState lua)
    {
        lua.DoString("two = 1+1");
        return (double)lua["two"];
    }

    [Fact]
    public void StartWalksTheStagesRegistersTheManagersAndQuitCloses()
    {
        NewMain();
        Assert.Equal(AllStages, Stages());

        LuaState lua = LuaClient.GetMainState();
        Assert.NotNull(lua.GetFunction("Main"));
        Assert.Equal(2.0, OnePlusOne(lua));
        GameObject managers = LuaHelper.GetPanelManager().gameObject;
        Assert.Same(managers, LuaHelper.GetResManager().gameObject);
        Assert.Same(managers, LuaHelper.GetNetManager().gameObject);
        Assert.Same(managers, LuaHelper.GetSoundManager().gameObject);
        Assert.Same(managers, LuaHelper.GetPoolManager().gameObject);
        // Exactly one LuaManager on the shared object shows the managers were added once.
        Assert.Single(managers.GetComponents<LuaManager>());

        Frames.Quit();
        Assert.Null(LuaClient.GetMainState());
    }

    [Fact]
    public void RestartWalksTheStagesAgainWithANewState()
    {
        NewMain();
        Stages();
        LuaState before = LuaClient.GetMainState();
        PanelManager panels = LuaHelper.GetPanelManager();

        Main.Restart();
        // Uses Unity's == because a destroyed component compares equal to null while the C#
        // reference is still set.
        Assert.True(panels == null);
        Assert.Null(LuaClient.GetMainState());
        Assert.Equal(AllStages, Stages());
        Assert.NotSame(before, LuaClient.GetMainState());
        Assert.Equal(2.0, OnePlusOne(LuaClient.GetMainState()));
        Assert.NotNull(LuaHelper.GetPanelManager());
    }

    [Fact]
    public void MissingLuaFilesGiveLuaErrorsNamingThem()
    {
        string main = Application.dataPath + "/lua/Main.lua";
        File.Move(main, main + ".away");
        try
        {
            NewMain();
            Frames.Run(10);
            // Without Main.lua, start-up stops at LuaInitializing and the log names the missing
            // file.
            Assert.Equal(Main.EState.LuaInitializing, Main.state);
            Assert.Contains(Debug.messages, m => m.Contains("Main.lua"));
        }
        finally
        {
            // The move back runs in finally so a failed assert cannot leave Main.lua out of place
            // for later tests.
            File.Move(main + ".away", main);
        }

        // Dotted module names are folders under the scripts folder that CGPreferences names.
        string root = Path.Combine(Path.GetTempPath(), "StartTests" + System.Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(root + "/zip/scripts/ui");
        File.WriteAllText(root + "/zip/scripts/ui/found.lua", "return 7");
        string[] kept = { CGPreferences.resourcePath, CGPreferences.zipPath, CGPreferences.scriptsFolderName };
        CGPreferences.resourcePath = root;
        CGPreferences.zipPath = "zip";
        CGPreferences.scriptsFolderName = "scripts";
        try
        {
            LuaState lua = LuaClient.GetMainState();
            lua.DoString("seven = require 'ui.found'");
            // require 'ui.found' resolves to resourcePath/zip/scripts/ui/found.lua.
            Assert.Equal(7.0, lua["seven"]);
            LuaException e = Assert.Throws<LuaException>(() => lua.DoString("require 'ui.lost'"));
            Assert.Contains("ui/lost.lua", e.Message);
        }
        finally
        {
            CGPreferences.resourcePath = kept[0];
            CGPreferences.zipPath = kept[1];
            CGPreferences.scriptsFolderName = kept[2];
            // The preferences are restored before the temp folder is deleted so later tests see
            // the original paths.
            Directory.Delete(root, true);
        }
    }
}
