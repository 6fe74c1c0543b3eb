// Stand-in for the AnyThink ad SDK (an ad service, not rebuilt): interstitial and rewarded-video
// auto-load ads.
using System.Collections.Generic;

namespace AnyThinkAds.Api
{
    /// <summary>
    /// Show, reward and close callbacks all fire synchronously inside showAutoAd and no ad is
    /// displayed, unlike the AnyThink SDK, where these events arrive only as the user watches and
    /// dismisses a real ad. So a caller that waits for close before resuming play resumes at once
    /// here, and the rewarded ad always grants its reward.
    /// </summary>
    public interface ATInterstitialAdListener : ATAdSourceListener
    {
        void onInterstitialAdLoad(string placementId);
        void onInterstitialAdLoadFail(string placementId, string code, string message);
        void onInterstitialAdShow(string placementId, ATCallbackInfo callbackInfo);
        void onInterstitialAdFailedToShow(string placementId);
        void onInterstitialAdClose(string placementId, ATCallbackInfo callbackInfo);
        void onInterstitialAdClick(string placementId, ATCallbackInfo callbackInfo);
        void onInterstitialAdStartPlayingVideo(string placementId, ATCallbackInfo callbackInfo);
        void onInterstitialAdEndPlayingVideo(string placementId, ATCallbackInfo callbackInfo);
        void onInterstitialAdFailedToPlayVideo(string placementId, string code, string message);
    }

    /// <summary>Showing a ready ad raises show, then close.</summary>
    public class ATInterstitialAutoAd : ATAutoAd<ATInterstitialAdListener>
    {
        public static readonly ATInterstitialAutoAd Instance = new ATInterstitialAutoAd();

        public bool autoLoadInterstitialAdReadyForPlacementID(string placementId)
        {
            return ready.Contains(placementId);
        }

        protected override void Loaded(string placementId)
        {
            listener?.onInterstitialAdLoad(placementId);
        }

        protected override void LoadFailed(string placementId, string code, string message)
        {
            listener?.onInterstitialAdLoadFail(placementId, code, message);
        }

        protected override void Show(string placementId, ATCallbackInfo callbackInfo)
        {
            listener?.onInterstitialAdShow(placementId, callbackInfo);
            listener?.onInterstitialAdClose(placementId, callbackInfo);
        }

        protected override void ShowFailed(string placementId)
        {
            listener?.onInterstitialAdFailedToShow(placementId);
        }
    }

    public interface ATRewardedVideoListener : ATAdSourceListener
    {
        void onRewardedVideoAdLoaded(string placementId);
        void onRewardedVideoAdLoadFail(string placementId, string code, string message);
        void onRewardedVideoAdPlayStart(string placementId, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdPlayEnd(string placementId, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdPlayFail(string placementId, string code, string message);
        void onRewardedVideoAdPlayClosed(string placementId, bool isReward, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdPlayClicked(string placementId, ATCallbackInfo callbackInfo);
        void onReward(string placementId, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdAgainPlayStart(string placementId, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdAgainPlayEnd(string placementId, ATCallbackInfo callbackInfo);
        void onRewardedVideoAdAgainPlayFail(string placementId, string code, string message);
        void onRewardedVideoAdAgainPlayClicked(string placementId, ATCallbackInfo callbackInfo);
        void onAgainReward(string placementId, ATCallbackInfo callbackInfo);
    }

    /// <summary>Showing a ready ad raises play start, play end, reward, then closed with the
    /// reward given.</summary>
    public class ATRewardedAutoVideo : ATAutoAd<ATRewardedVideoListener>
    {
        public const string USERID_KEY = "user_id";
        public const string USER_EXTRA_DATA = "user_custom_data";
        public static readonly ATRewardedAutoVideo Instance = new ATRewardedAutoVideo();

        /// <summary>The extra each placement was given (user id and custom data).</summary>
        public readonly Dictionary<string, Dictionary<string, object>> localExtras =
            new Dictionary<string, Dictionary<string, object>>();

        public void setAutoLocalExtra(string placementId, Dictionary<string, object> extra)
        {
            localExtras[placementId] = extra;
        }

        public bool autoLoadRewardedVideoReadyForPlacementID(string placementId)
        {
            return ready.Contains(placementId);
        }

        public string checkAutoAdStatus(string placementId)
        {
            // The loading flag is always false here, because a load finishes within the call that
            // starts it; the AnyThink SDK can report a placement as still loading.
            return ATAdSource.Status(ready.Contains(placementId));
        }

        protected override void Loaded(string placementId)
        {
            listener?.onRewardedVideoAdLoaded(placementId);
        }

        protected override void LoadFailed(string placementId, string code, string message)
        {
            listener?.onRewardedVideoAdLoadFail(placementId, code, message);
        }

        protected override void Show(string placementId, ATCallbackInfo callbackInfo)
        {
            listener?.onRewardedVideoAdPlayStart(placementId, callbackInfo);
            listener?.onRewardedVideoAdPlayEnd(placementId, callbackInfo);
            listener?.onReward(placementId, callbackInfo);
            listener?.onRewardedVideoAdPlayClosed(placementId, true, callbackInfo);
        }

        protected override void ShowFailed(string placementId)
        {
            listener?.onRewardedVideoAdPlayFail(placementId, "-1", "ad is not ready");
        }
    }
}
