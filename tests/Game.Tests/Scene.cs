using System;
using System.IO;
using LuaInterface;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The scene the tests share: a dispatcher in the frame loop, the WeChat API stand-in, and Lua
/// states bound as the start binds them.
/// </summary>
static class Scene
{
    public static readonly string ApiUrl;

    static Scene()
    {
        new GameObject("Tests").AddComponent<UnityDispatcher>();
        ApiUrl = Wechat.WechatApiServer.Start();
        Environment.SetEnvironmentVariable("WECHAT_API_URL", ApiUrl);
        FreshDataPath();
    }

    public static void Frame()
    {
        PlayerLoop.RunFrame();
    }

    /// <summary>Runs frames until done, or fails after maxFrames.</summary>
    public static void RunUntil(Func<bool> done, int maxFrames = 300)
    {
        for (int i = 0; i < maxFrames && !done(); i++)
        {
            PlayerLoop.RunFrame();
        }
        Assert.True(done(), "not done after " + maxFrames + " frames");
    }

    private static string TempFolder()
    {
        return Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
    }

    public static string FreshDataPath()
    {
        string path = TempFolder();
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", path);
        return path;
    }

    public static string WriteFile(string text, string name = "main.lua")
    {
        string path = Path.Combine(TempFolder(), name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, text);
        return path;
    }

    /// <summary>A Lua state bound through LuaBinder, with the chunk run.</summary>
    public static LuaState Lua(string chunk)
    {
        LuaState L = new LuaState();
        LuaBinder.Bind(L);
        L.DoFile(WriteFile(chunk, "test.lua"));
        return L;
    }

    /// <summary>Calls a global Lua function; a failed Lua assert is thrown as a LuaException.</summary>
    public static void Call(LuaState L, string name, params object[] args)
    {
        LuaFunction f = L.GetFunction(name);
        Assert.NotNull(f);
        f.Call(args);
        f.Dispose();
    }
}
