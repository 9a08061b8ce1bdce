// The host: Unity's part and no more. It makes the first GameObject with LuaFramework.Main,
// runs frames of the engine stand-in until Application.Quit or the frame limit, and prints
// each stage Main reaches. Usage: dotnet run --project host [frames]
using System;
using UnityEngine;

static class Program
{
    static int Main(string[] args)
    {
        int limit = args.Length > 0 ? int.Parse(args[0]) : 600;
        var go = new GameObject("Main");
        go.AddComponent<LuaFramework.Main>();
        LuaFramework.Main.EState shown = LuaFramework.Main.EState.None;
        for (int frame = 0; frame < limit && !Frames.QuitRequested; frame++)
        {
            Frames.Step();
            if (LuaFramework.Main.state != shown)
            {
                shown = LuaFramework.Main.state;
                Console.WriteLine("stage: " + shown);
            }
        }
        Frames.Quit();
        return 0;
    }
}
