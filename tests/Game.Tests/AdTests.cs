/*
 * Drives the interstitial, native and rewarded video managers and records each action they fire
 * into this test's events list. The checks require that no action runs during a manager call;
 * actions arrive only when Scene.Frame runs a frame, and in the order their causes happened. The
 * managers come from Instance() and are shared between facts, so each test sets the actions it
 * checks before it makes any call.
 */
using System.Collections.Generic;
using AnyThinkAds.Api;
using UnityEngine;
using Xunit;

public class AdTests
{
    private readonly List<string> events = new List<string>();

    public AdTests()
    {
        // Runs one frame first, so work an earlier test left queued is dispatched before this test
        // sets its actions.
        Scene.Frame();
    }

    [Fact]
    public void InterstitialLoadShowAndCloseReachTheirActionsOnTheNextUpdate()
    {
        GroMoreInterstitialAdManager ads = GroMoreInterstitialAdManager.Instance();
        ads.m_onInterstitialAdLoad = id => events.Add("load " + id);
        ads.m_onInterstitialAdShow = (id, info) => events.Add("show " + id + " " + info);
        ads.m_onInterstitialAdClose = (id, info) => events.Add("close " + id);

        // With the second argument true, the call asks for a show as well as a load. One frame
        // later the expected sequence is load, show, close, and then a second load of the same
        // placement.
        ads.loadOrShowInterstitialAd("inter_1", true, 0, 0, false, false, false);
        Assert.Empty(events);
        Scene.Frame();

        Assert.Equal("load inter_1", events[0]);
        Assert.StartsWith("show inter_1 {", events[1]);
        Assert.Contains("\"placement_id\":\"inter_1\"", events[1]);
        Assert.Equal(new[] { "close inter_1", "load inter_1" }, events.GetRange(2, 2));
    }

    [Fact]
    public void InterstitialLoadsOnlyFailsOnEmptyIdStopsWhenRemovedAndForwardsListenerEvents()
    {
        GroMoreInterstitialAdManager ads = GroMoreInterstitialAdManager.Instance();
        ads.m_onInterstitialAdLoad = id => events.Add("load " + id);
        ads.m_onInterstitialAdShow = (id, info) => events.Add("show " + id);
        ads.m_onInterstitialAdLoadFail = (id, code, message) => events.Add("fail '" + id + "' " + message);
        ads.m_onInterstitialAdClick = (id, info) => events.Add("click " + id);
        ads.m_failBiddingADSource = (id, info, code, message) => events.Add("bidding " + id + " " + code);

        ads.loadOrShowInterstitialAd("inter_2", false, 0, 0, false, false, false);
        // With false, the call on the line above only loads. An empty placement id fails, and the
        // fail action gets the empty id and the message checked below.
        ads.loadOrShowInterstitialAd("", true, 0, 0, false, false, false);
        ads.removeAutoLoadAdPlacementID("inter_2");
        ads.addAutoLoadAdPlacementID("inter_3");
        // Adding inter_3 loads it. Removing it again means the showAutoAd call below adds no show
        // event.
        ads.removeAutoLoadAdPlacementID("inter_3");
        ATInterstitialAutoAd.Instance.showAutoAd("inter_3");
        // Calling the listener directly checks that click and bidding-failure callbacks are
        // forwarded to the manager's actions. The bidding code arrives as the string "7".
        ATInterstitialAutoAd.Instance.listener.onInterstitialAdClick("inter_2", new ATCallbackInfo("inter_2"));
        ATInterstitialAutoAd.Instance.listener.failBiddingADSource("inter_2", new ATCallbackInfo("inter_2"), "7", "lost");
        Scene.Frame();

        // The expected order matches the order of the calls above, so queued actions run first in,
        // first out.
        Assert.Equal(new[] { "load inter_2", "fail '' placement id is empty", "load inter_3", "click inter_2", "bidding inter_2 7" },
            events);
        Assert.False(ATInterstitialAutoAd.Instance.autoLoadInterstitialAdReadyForPlacementID("inter_2"));
    }

    [Fact]
    public void NativeLoadsAtTheSizeThenRendersTheFixedLayoutAtTheBottomAndCleansIt()
    {
        GroMoreNativeManager native = GroMoreNativeManager.Instance();
        native.m_onAdLoaded = id => events.Add("loaded " + id);
        native.m_onAdImpressed = (id, info) => events.Add("impressed " + id);
        native.m_onAdVideoProgress = (id, progress) => events.Add("progress " + progress);

        // Although this first call asks for a show, it only loads. The 640 by 320 size goes into
        // the load extras, and no view exists yet.
        native.loadOrShowNative("native_1", true, 5, 6, 640, 320, false, false, false);
        ATSize size = (ATSize)ATNativeAd.Instance.loadExtras["native_1"][ATNativeAdLoadingExtra.kATNativeAdLoadingExtraNativeAdSizeStruct];
        Assert.Equal((640, 320), (size.width, size.height));
        Assert.False(ATNativeAd.Instance.views.ContainsKey("native_1"));
        Scene.Frame();
        Assert.Equal(new[] { "loaded native_1" }, events);

        // Once the ad has loaded, the same call renders a view. Its parent is checked at 100, 100
        // with the requested size rather than at the passed 5 and 6. It also has a dislike button
        // and the Bottom position extra.
        native.loadOrShowNative("native_1", true, 5, 6, 640, 320, false, false, false);
        ATNativeItemProperty parent = ATNativeAd.Instance.views["native_1"].config.parentProperty;
        Assert.Equal((100, 100, 640, 320), (parent.x, parent.y, parent.width, parent.height));
        Assert.True(ATNativeAd.Instance.views["native_1"].config.dislikeButtonProperty.flag);
        Assert.Equal("Bottom", ATNativeAd.Instance.renderExtras["native_1"]["Position"]);
        ATNativeAd.Instance.listener.onAdVideoProgress("native_1", 42);
        Scene.Frame();
        Assert.Equal(new[] { "loaded native_1", "impressed native_1", "progress 42" }, events);

        native.cleanView();
        Assert.False(ATNativeAd.Instance.views.ContainsKey("native_1"));
        // White (1,1,1,1) packs to 0xFFFFFFFF, which reads as -1 as a signed int. Red (1,0,0,1)
        // gives 0xFF0000FF, which is -16776961.
        Assert.Equal(-1, native.ColorToInt(new Color(1, 1, 1, 1)));
        Assert.Equal(-16776961, native.ColorToInt(Color.red));
    }

    [Fact]
    public void RewardedVideoPlaysAndRewardsWhenShownBeforeAndAfterItIsReady()
    {
        GroMoreRewardVideoManager video = GroMoreRewardVideoManager.Instance();
        video.m_onRewardedVideoAdPlayStart = (id, info) => events.Add("start " + id);
        video.m_onRewardedVideoAdPlayEnd = (id, info) => events.Add("end " + id);
        video.m_onReward = (id, info) => events.Add("reward " + id);
        video.m_onRewardedVideoAdPlayClosed = (id, isReward, info) => events.Add("closed " + id + " " + isReward);
        string[] played = { "start video_1", "end video_1", "reward video_1", "closed video_1 True" };

        // The video is shown before it is ready. After one frame the full play sequence has
        // arrived, isShow is false again, and the status JSON reports ready.
        video.loadOrShowVideo("video_1", true, "user_1", 10, "coin", "level=3", false);
        Scene.Frame();
        Assert.Equal(played, events);
        Assert.False(video.isShow);
        Assert.Contains("\"isReady\":true", video.checkAdStatus());

        events.Clear();
        // A second show with another user and other extra data replays the same sequence and
        // replaces the local extras stored for video_1.
        video.loadOrShowVideo("video_1", true, "user_2", 10, "coin", "level=4", false);
        Scene.Frame();
        Assert.Equal(played, events);
        Dictionary<string, object> extra = ATRewardedAutoVideo.Instance.localExtras["video_1"];
        Assert.Equal("user_2", extra[ATRewardedAutoVideo.USERID_KEY]);
        Assert.Equal("level=4", extra[ATRewardedAutoVideo.USER_EXTRA_DATA]);
    }

    [Fact]
    public void RewardedVideoCleansFailsOnEmptyIdAndForwardsAgainPlay()
    {
        GroMoreRewardVideoManager video = GroMoreRewardVideoManager.Instance();
        video.m_onRewardVideoAdLoad = id => events.Add("load " + id);
        video.m_onRewardedVideoAdLoadFail = (id, code, message) => events.Add("fail '" + id + "' " + code);
        video.m_onRewardedVideoAdPlayFail = (id, code, message) => events.Add("play fail " + id);
        video.m_onRewardedVideoAdAgainPlayStart = (id, info) => events.Add("again " + id);

        // After a load and then cleanad, the status is not ready, and showAutoAd yields a play
        // failure instead of a play.
        video.loadOrShowVideo("video_2", false, "user_1", 1, "coin", "", false);
        video.cleanad();
        Assert.Contains("\"isReady\":false", video.checkAdStatus());
        ATRewardedAutoVideo.Instance.showAutoAd("video_2");
        // An empty id with show fails with code -1, yet isShow stays true until cleanad clears it.
        video.loadOrShowVideo("", true, "user_1", 1, "coin", "", false);
        Assert.True(video.isShow);
        video.cleanad();
        Assert.False(video.isShow);
        ATRewardedAutoVideo.Instance.listener.onRewardedVideoAdAgainPlayStart("video_2", new ATCallbackInfo("video_2"));
        Scene.Frame();

        Assert.Equal(new[] { "load video_2", "play fail video_2", "fail '' -1", "again video_2" }, events);
    }
}
