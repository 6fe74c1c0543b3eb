/*
 * Checks start-up pieces: the FPS label ShowFPS draws, that tasks UnityDispatcher.PostTask queues
 * from another thread run in order on the main thread, and that GameMain runs a Lua Main with the
 * wrappers bound.
 */
using System.Collections.Generic;
using System.Threading;
using com.u3d.plugins;
using UnityEngine;
using Xunit;

public class StartTests
{
    public StartTests()
    {
        Scene.Frame();
    }

    [Fact]
    public void ShowFpsDrawsTheFrameRateOverItsInterval()
    {
        ShowFPS fps = new GameObject("Fps").AddComponent<ShowFPS>();
        float start = Time.realtimeSinceStartup;
        // Runs frames until more than one update interval plus 0.1 s has passed, so at least one
        // measurement is complete.
        Scene.RunUntil(() => Time.realtimeSinceStartup - start > fps.updateInterval + 0.1f);

        Assert.InRange(fps.GetFps(), 30f, 70f);
        DrawnLabel label = GUI.drawn.Find(l => l.text.StartsWith("FPS:"));
        Assert.Equal("FPS:" + fps.GetFps().ToString("f2"), label.text);
        Assert.Equal(new Rect(0, 100, 400, 400), label.rect);
        Assert.Equal(Color.red, label.color);
        Assert.Equal(50, label.fontSize);
    }

    [Fact]
    public void DispatcherRunsPostedTasksInOrderOnTheNextUpdate()
    {
        List<string> ran = new List<string>();
        int main = Thread.CurrentThread.ManagedThreadId;
        Thread poster = new Thread(() =>
        {
            for (int i = 0; i < 3; i++)
            {
                int n = i;
                // n copies i so that each task records its own index.
                UnityDispatcher.PostTask(() => ran.Add(n + "@" + (Thread.CurrentThread.ManagedThreadId == main)));
            }
        });
        poster.Start();
        // Joining ensures that all three tasks were posted before the check below. None of them
        // ran on the posting thread.
        poster.Join();

        Assert.Empty(ran);
        Scene.Frame();
        Assert.Equal(new[] { "0@True", "1@True", "2@True" }, ran);
    }

    [Fact]
    public void GameMainRunsTheLuaMainWithTheWrapsBound()
    {
        string main = Scene.WriteFile(@"
function Main()
    local ads = GroMoreInterstitialAdManager.Instance()
    ads.m_onInterstitialAdLoad = function(id)
        WechatBridge.getInstance():SendText(0, 'loaded ' .. id)
    end
    ads:loadOrShowInterstitialAd('start_1', false, 0, 0, false, false, false)
end");
        GameObject go = new GameObject("GameMain");
        // The object stays inactive while the component is added, so luaMainFile is already set
        // when Unity runs Awake on activation.
        go.SetActive(false);
        go.AddComponent<GameMain>().luaMainFile = main;
        go.SetActive(true);
        Scene.Frame();

        // SendText reaches the plugin as SendShareInfo with kind 1 and target 0.
        Assert.Contains("SendShareInfo 1 0 {\"text\":\"loaded start_1\"}", WechatUtil.calls);
    }
}
