/*
 * Connects the SDK's auto-load rewarded video (ATRewardedAutoVideo) to game code. The first
 * Instance() call runs Initialize, which hands the SDK one RewardVideoCallback bound to this
 * manager. Each SDK callback logs at once and, when the matching m_ action is set, posts a task to
 * UnityDispatcher, so the action runs later in the dispatcher's Update. loadOrShowVideo records
 * unitId and isShow, and the loaded callback, checkAdStatus and cleanad read them afterwards.
 * Callback info reaches the game as a JSON string made with LitJson.
 */
using System;
using System.Collections.Generic;
using AnyThinkAds.ThirdParty.LitJson;
using AnyThinkAds.Api;
using UnityEngine;

/// <summary>
/// Singleton that forwards rewarded-video auto-load events from the ad SDK to the game; each
/// public action is optional and is invoked only if set when the event arrives.
/// </summary>
public class GroMoreRewardVideoManager : Core.Singleton<GroMoreRewardVideoManager>
{
    /// <summary>
    /// The placement of the last loadOrShowVideo; checkAdStatus and cleanad use it.
    /// </summary>
    private string unitId = "";

    /// <summary>
    /// A show that was asked for and not made yet; it is made when the placement loads.
    /// </summary>
    public bool isShow;

    /// <summary>
    /// Every event action gets the placement id first; where an action takes a second string, that
    /// string is the callback info as JSON, except in the fail actions, which get code and message
    /// instead.
    /// </summary>
    public System.Action<string> m_onRewardVideoAdLoad;
    public System.Action<string, string, string> m_onRewardedVideoAdLoadFail;
    public System.Action<string, string> m_onRewardedVideoAdPlayStart;
    public System.Action<string, string> m_onRewardedVideoAdPlayEnd;
    public System.Action<string, string, string> m_onRewardedVideoAdPlayFail;
    /// <summary>
    /// The bool is the SDK's isReward flag, passed through unchanged.
    /// </summary>
    public System.Action<string, bool, string> m_onRewardedVideoAdPlayClosed;
    public System.Action<string, string> m_onRewardedVideoAdPlayClicked;
    public System.Action<string, string> m_onReward;
    public System.Action<string, string> m_startLoadingADSource;
    public System.Action<string, string> m_finishLoadingADSource;
    /// <summary>
    /// The four strings are the placement id, the callback-info JSON, the code and the message, in
    /// that order; m_failBiddingADSource takes the same four.
    /// </summary>
    public System.Action<string, string, string, string> m_failToLoadADSource;
    public System.Action<string, string> m_startBiddingADSource;
    public System.Action<string, string> m_finishBiddingADSource;
    public System.Action<string, string, string, string> m_failBiddingADSource;
    /// <summary>
    /// The Again actions match the first-play ones one to one, so a game that sets only the
    /// first-play actions hears nothing from again-plays.
    /// </summary>
    public System.Action<string, string> m_onRewardedVideoAdAgainPlayStart;
    public System.Action<string, string> m_onRewardedVideoAdAgainPlayEnd;
    public System.Action<string, string, string> m_onRewardedVideoAdAgainPlayFail;
    public System.Action<string, string> m_onRewardedVideoAdAgainPlayClicked;
    public System.Action<string, string> m_onAgainReward;

    /// <summary>
    /// Holds the single listener made in Initialize.
    /// </summary>
    private RewardVideoCallback m_RewardVideoCallback;

    /// <summary>
    /// Singleton.Instance calls this once and passes the instance it just made, so the callback is
    /// bound to the same object that Instance() returns.
    /// </summary>
    protected override bool Initialize(GroMoreRewardVideoManager m_instance)
    {
        m_RewardVideoCallback = new RewardVideoCallback(m_instance);

        // Registers the callback on the SDK's shared auto-video instance, and every event method
        // below is reached through it.
        ATRewardedAutoVideo.Instance.setListener(m_RewardVideoCallback);

        // The base returns true, so Initialize reports success unless this line changes.
        return base.Initialize(m_instance);
    }

    /// <summary>
    /// Each event method logs on the thread that calls it and leaves the game action to
    /// UnityDispatcher, so the actions run in posting order inside the dispatcher's Update.
    /// </summary>
    private class RewardVideoCallback : ATRewardedVideoListener
    {
        /// <summary>
        /// Set once in the constructor; the callbacks read its actions, isShow and unitId.
        /// </summary>
        private GroMoreRewardVideoManager groMoreRewardVideoManager;

        public RewardVideoCallback(
            GroMoreRewardVideoManager _groMoreRewardVideoManager)
        {
            groMoreRewardVideoManager = _groMoreRewardVideoManager;
        }

        /// <summary>
        /// A show asked for before the ad was ready is made now, and isShow is cleared first, so
        /// the reload after the show does not show again.
        /// </summary>
        public void onRewardedVideoAdLoaded(string placementId)
        {
            Debug.Log("Developer callback onRewardedVideoAdLoaded :" + placementId);
            // The task is posted only if an action is set at this moment, so an action set after
            // the check misses this event.
            if (groMoreRewardVideoManager.m_onRewardVideoAdLoad != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    // The action is checked again when the task runs, so clearing it between the
                    // post and the run drops the call instead of throwing.
                    groMoreRewardVideoManager.m_onRewardVideoAdLoad?.Invoke(placementId);
                });
            }
            // Both tests are needed. After loadOrShowVideo("A", true, ...) finds A not ready, a
            // load of "B" leaves the show pending and a later load of "A" shows A. Unlike the game
            // action, this show is made directly in the callback and does not go through the
            // dispatcher.
            if (groMoreRewardVideoManager.isShow && placementId == groMoreRewardVideoManager.unitId)
            {
                groMoreRewardVideoManager.isShow = false;
                ATRewardedAutoVideo.Instance.showAutoAd(placementId);
            }
        }

        public void onRewardedVideoAdLoadFail(string placementId, string code, string message)
        {
            Debug.Log("Developer callback onRewardedVideoAdLoadFail :" + placementId + "--code:" +
                      code + "--msg:" + message);
            // A failed load does not clear isShow, so a later successful load of the same
            // placement still shows it.
            if (groMoreRewardVideoManager.m_onRewardedVideoAdLoadFail != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreRewardVideoManager.m_onRewardedVideoAdLoadFail?.Invoke(placementId, code, message);
                });
            }
        }

        public void onRewardedVideoAdPlayStart(string placementId, ATCallbackInfo callbackInfo)
        {
            // The callback info is turned into JSON twice: once for this log and once more inside
            // the posted task when it runs.
            Debug.Log("Developer callback onRewardedVideoAdPlayStart :" + placementId + "->"
                      + JsonMapper.ToJson(callbackInfo.toDictionary()));
            if (groMoreRewardVideoManager.m_onRewardedVideoAdPlayStart != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    // callbackInfo is captured by the lambda and is serialized only when the task
                    // runs.
                    groMoreRewardVideoManager.m_onRewardedVideoAdPlayStart?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void onRewardedVideoAdPlayEnd(string placementId, ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer callback onRewardedVideoAdPlayEnd :" + placementId + "->"
                      + JsonMapper.ToJson(callbackInfo.toDictionary()));
            if (groMoreRewardVideoManager.m_onRewardedVideoAdPlayEnd != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreRewardVideoManager.m_onRewardedVideoAdPlayEnd?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void onRewardedVideoAdPlayFail(string placementId, string code, string message)
        {
            Debug.Log("Developer callback onRewardedVideoAdPlayFail :" + placementId + "--code:" + code +
                      "--msg:" + message);
            // isShow was cleared before the show was made, so a play failure does not lead to
            // another show.
            if (groMoreRewardVideoManager.m_onRewardedVideoAdPlayFail != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreRewardVideoManager.m_onRewardedVideoAdPlayFail?.Invoke(placementId, code, message);
                });
            }
        }

        public void onRewardedVideoAdPlayClosed(string placementId, bool isReward, ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer callback onRewardedVideoAdPlayClosed :" + placementId + "--isReward:" + isReward +
                      "->" + JsonMapper.ToJson(callbackInfo.toDictionary()));
            // The close action gets isReward as its bool; onReward below is a separate callback
            // with its own action.
            if (groMoreRewardVideoManager.m_onRewardedVideoAdPlayClosed != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreRewardVideoManager.m_onRewardedVideoAdPlayClosed?.Invoke(placementId, isReward,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void onRewardedVideoAdPlayClicked(string placementId, ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer callback onRewardedVideoAdPlayClicked :" + placementId + "->"
                      + JsonMapper.ToJson(callbackInfo.toDictionary()));
            if (groMoreRewardVideoManager.m_onRewardedVideoAdPlayClicked != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreRewardVideoManager.m_onRewardedVideoAdPlayClicked?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void onReward(string placementId, ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer callback onReward :" + placementId + "->"
                      + JsonMapper.ToJson(callbackInfo.toDictionary()));
            // Only m_onReward is called; isShow and unitId are left as they are.
            if (groMoreRewardVideoManager.m_onReward != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreRewardVideoManager.m_onReward?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void onRewardedVideoAdAgainPlayStart(string placementId, ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer callback onRewardedVideoAdAgainPlayStart :" + placementId + "->"
                      + JsonMapper.ToJson(callbackInfo.toDictionary()));
            // The again-play methods follow the same log-then-post pattern, each with its own
            // action.
            if (groMoreRewardVideoManager.m_onRewardedVideoAdAgainPlayStart != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreRewardVideoManager.m_onRewardedVideoAdAgainPlayStart?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void onRewardedVideoAdAgainPlayEnd(string placementId, ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer callback onRewardedVideoAdAgainPlayEnd :" + placementId + "->"
                      + JsonMapper.ToJson(callbackInfo.toDictionary()));
            if (groMoreRewardVideoManager.m_onRewardedVideoAdAgainPlayEnd != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreRewardVideoManager.m_onRewardedVideoAdAgainPlayEnd?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void onRewardedVideoAdAgainPlayFail(string placementId, string code, string message)
        {
            Debug.Log("Developer callback onRewardedVideoAdAgainPlayFail :" + placementId + "--code:" + code +
                      "--msg:" + message);
            if (groMoreRewardVideoManager.m_onRewardedVideoAdAgainPlayFail != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreRewardVideoManager.m_onRewardedVideoAdAgainPlayFail?.Invoke(placementId, code, message);
                });
            }
        }

        public void onRewardedVideoAdAgainPlayClicked(string placementId, ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer callback onRewardedVideoAdAgainPlayClicked :" + placementId + "->"
                      + JsonMapper.ToJson(callbackInfo.toDictionary()));
            if (groMoreRewardVideoManager.m_onRewardedVideoAdAgainPlayClicked != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreRewardVideoManager.m_onRewardedVideoAdAgainPlayClicked?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void onAgainReward(string placementId, ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer callback onAgainReward :" + placementId + "->"
                      + JsonMapper.ToJson(callbackInfo.toDictionary()));
            if (groMoreRewardVideoManager.m_onAgainReward != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreRewardVideoManager.m_onAgainReward?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void startLoadingADSource(string placementId, ATCallbackInfo callbackInfo)
        {
            // Every ad-source method logs toAdsourceDictionary, but its action receives
            // toDictionary, so the logged JSON and the game's JSON come from different views of
            // the callback info.
            Debug.Log("Developer startLoadingADSource------->"
                      + JsonMapper.ToJson(callbackInfo.toAdsourceDictionary()));
            if (groMoreRewardVideoManager.m_startLoadingADSource != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreRewardVideoManager.m_startLoadingADSource?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void finishLoadingADSource(string placementId, ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer finishLoadingADSource------->"
                      + JsonMapper.ToJson(callbackInfo.toAdsourceDictionary()));
            if (groMoreRewardVideoManager.m_finishLoadingADSource != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreRewardVideoManager.m_finishLoadingADSource?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void failToLoadADSource(string placementId, ATCallbackInfo callbackInfo,
            string code, string message)
        {
            Debug.Log("Developer failToLoadADSource------code:" + code + "---message:" +
                      message + "->"
                      + JsonMapper.ToJson(callbackInfo.toAdsourceDictionary()));
            // The code and message are passed on as given, after the callback-info JSON.
            if (groMoreRewardVideoManager.m_failToLoadADSource != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreRewardVideoManager.m_failToLoadADSource?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()), code, message);
                });
            }
        }

        public void startBiddingADSource(string placementId, ATCallbackInfo callbackInfo)
        {
            // The bidding events use the same pattern as the loading events above, each with its
            // own action.
            Debug.Log("Developer startBiddingADSource------->"
                      + JsonMapper.ToJson(callbackInfo.toAdsourceDictionary()));
            if (groMoreRewardVideoManager.m_startBiddingADSource != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreRewardVideoManager.m_startBiddingADSource?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void finishBiddingADSource(string placementId, ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer finishBiddingADSource------->"
                      + JsonMapper.ToJson(callbackInfo.toAdsourceDictionary()));
            if (groMoreRewardVideoManager.m_finishBiddingADSource != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreRewardVideoManager.m_finishBiddingADSource?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void failBiddingADSource(string placementId, ATCallbackInfo callbackInfo,
            string code, string message)
        {
            Debug.Log("Developer failBiddingADSource------code:" + code + "---message:" +
                      message + "->"
                      + JsonMapper.ToJson(callbackInfo.toAdsourceDictionary()));
            if (groMoreRewardVideoManager.m_failBiddingADSource != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreRewardVideoManager.m_failBiddingADSource?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()), code, message);
                });
            }
        }
    }

    public void addAutoLoadAdPlacementID(string unitId)
    {
        // The SDK call takes an array, so the one id is wrapped in a one-element array.
        string[] IDs = {unitId};
        ATRewardedAutoVideo.Instance.addAutoLoadAdPlacementID(IDs);
    }

    public void removeAutoLoadAdPlacementID(string unitId)
    {
        // Removes only this placement; others added earlier keep auto-loading.
        string[] IDs = {unitId};
        ATRewardedAutoVideo.Instance.removeAutoLoadAdPlacementID(IDs);
    }

    /// <summary>
    /// Hands the SDK the placement's user id and custom data.
    /// </summary>
    public void setAutoLoadExtra(string unitId, string userId, string extra)
    {
        // A new dictionary is made on each call, so Add cannot meet a duplicate key.
        Dictionary<string, object> dict = new Dictionary<string, object>();
        dict.Add(ATRewardedAutoVideo.USERID_KEY, userId);
        dict.Add(ATRewardedAutoVideo.USER_EXTRA_DATA, extra);
        ATRewardedAutoVideo.Instance.setAutoLocalExtra(unitId, dict);
    }

    /// <summary>
    /// Queues the placement for auto-load and shows it when isShow and it is ready; a show asked
    /// for before it is ready stays in isShow until it loads. The reward amount, reward name and
    /// the last flag are accepted but not used here.
    /// </summary>
    public void loadOrShowVideo(string unitId, bool isShow, string userId, int rewardAmount,
        string rewardName, string extra, bool useExpress)
    {
        // This overwrites the remembered placement. After a call with another id, checkAdStatus
        // and cleanad act on the new one, and a show still pending for the old id no longer
        // matches in onRewardedVideoAdLoaded.
        this.unitId = unitId;
        // Passing false here also cancels a show still pending from an earlier call.
        this.isShow = isShow;
        // The extra data is set before addAutoLoadAdPlacementID queues the placement.
        setAutoLoadExtra(unitId, userId, extra);
        addAutoLoadAdPlacementID(unitId);
        // Readiness is checked after adding, so an ad already loaded by an earlier call is shown
        // at once.
        bool isReady =
            ATRewardedAutoVideo.Instance.autoLoadRewardedVideoReadyForPlacementID(unitId);
        // Both operands are plain bools that are already computed, so & gives the same result as
        // &&. For true and true the ad is shown now; for true and false the request waits in
        // isShow for the load callback; for false the placement is only preloaded.
        if (this.isShow & isReady)
        {
            // Cleared before showAutoAd, as in the loaded callback, so a load event after this
            // show does not show the ad a second time.
            this.isShow = false;
            ATRewardedAutoVideo.Instance.showAutoAd(unitId);
        }
    }

    public string checkAdStatus()
    {
        // Reports only on the placement recorded by the last loadOrShowVideo, not on others added
        // with addAutoLoadAdPlacementID.
        return ATRewardedAutoVideo.Instance.checkAutoAdStatus(unitId);
    }

    /// <summary>
    /// Stops auto-loading the remembered placement and drops a pending show.
    /// </summary>
    public void cleanad()
    {
        // unitId is not cleared, so checkAdStatus still asks about the removed placement
        // afterwards.
        removeAutoLoadAdPlacementID(unitId);
        // With isShow false, a load callback that arrives later for this placement does not show
        // it.
        isShow = false;
    }
}
