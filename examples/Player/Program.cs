// The host example: plays Unity's part and no more. It starts the WeChat API stand-in and points
// the setting WECHAT_API_URL at it, builds the scene (one GameObject holding the start class,
// GameMain, and ShowFPS), runs the engine stand-in's frame loop for the frames asked, then prints
// what the last frame's OnGUI drew.
// Usage: dotnet run --project examples/Player -- examples/main.lua [frames]
using System;
using UnityEngine;

string luaMain = args.Length > 0 ? args[0] : "examples/main.lua";
int frames = args.Length > 1 ? int.Parse(args[1]) : 120;

Environment.SetEnvironmentVariable("WECHAT_API_URL", Wechat.WechatApiServer.Start());

GameObject scene = new GameObject("GameMain");
scene.SetActive(false);
scene.AddComponent<GameMain>().luaMainFile = luaMain;
scene.AddComponent<ShowFPS>();
scene.SetActive(true);

PlayerLoop.Run(frames);

foreach (DrawnLabel label in GUI.drawn)
{
    Console.WriteLine($"{label.text} drawn at {label.rect} in {label.color}, font size {label.fontSize}");
}
Wechat.WechatApiServer.Stop();
