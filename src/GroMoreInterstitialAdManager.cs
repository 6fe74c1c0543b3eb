/*
 * Wraps the AnyThink interstitial auto-load API for a Unity game: public Action fields let game
 * code subscribe to ad events, and a private listener registered with ATInterstitialAutoAd
 * forwards each SDK callback to the matching field. Initialize must run before any ad traffic,
 * because that is where the listener is created and attached to the SDK singleton. Each callback
 * logs the event. If a handler is set, it then posts the call through UnityDispatcher with the
 * placement id and, where the SDK supplies one, the callback info serialized to JSON by LitJson.
 * loadOrShowInterstitialAd registers a placement for auto-loading and shows it only when the SDK
 * reports it ready.
 */
using System;
using AnyThinkAds.ThirdParty.LitJson;
using AnyThinkAds.Api;
using UnityEngine;


public class GroMoreInterstitialAdManager : Core.Singleton<GroMoreInterstitialAdManager>
{
    /// <summary>
    /// Holds the placement id from the most recent loadOrShowInterstitialAd call.
    /// </summary>
    private string unitId = "";

    /// <summary>
    /// Handlers receive the placement id and the callback info as a JSON string. Assign one before
    /// events arrive, because while a field is null the listener posts nothing for that event.
    /// </summary>
    public System.Action<string, string> m_onInterstitialAdClick;
    public System.Action<string, string> m_onInterstitialAdClose;
    public System.Action<string, string> m_onInterstitialAdEndPlayingVideo;
    /// <summary>
    /// Gets the placement id, error code and message exactly as the SDK passes them, with no JSON
    /// payload.
    /// </summary>
    public System.Action<string, string, string> m_onInterstitialAdFailedToPlayVideo;
    /// <summary>
    /// Load success carries only the placement id, because the SDK's load callback has no callback
    /// info.
    /// </summary>
    public System.Action<string> m_onInterstitialAdLoad;
    /// <summary>
    /// Load failure gets the placement id, code and message, in that order.
    /// </summary>
    public System.Action<string, string, string> m_onInterstitialAdLoadFail;
    public System.Action<string, string> m_onInterstitialAdShow;
    public System.Action<string, string> m_onInterstitialAdStartPlayingVideo;
    /// <summary>
    /// Failed-to-show carries only the placement id, so no code or message reaches the handler.
    /// </summary>
    public System.Action<string> m_onInterstitialAdFailedToShow;
    /// <summary>
    /// The ad-source handlers follow the per-source loading and bidding steps. Their JSON is built
    /// from toDictionary, not from the toAdsourceDictionary used in the log line.
    /// </summary>
    public System.Action<string, string> m_startLoadingADSource;
    public System.Action<string, string> m_finishLoadingADSource;
    /// <summary>
    /// Failure variants put the code and message after the JSON: (placementId, json, code,
    /// message).
    /// </summary>
    public System.Action<string, string, string, string> m_failToLoadADSource;
    public System.Action<string, string> m_startBiddingADSource;
    public System.Action<string, string> m_finishBiddingADSource;
    public System.Action<string, string, string, string> m_failBiddingADSource;

    /// <summary>
    /// Holds the listener created in Initialize; this is the same instance that is handed to the
    /// SDK.
    /// </summary>
    private InterstitalCallback m_InterstitalCallback;

    /// <summary>
    /// Creates the listener around the instance handed in by the singleton base. It registers that
    /// listener with the auto-ad SDK before base initialization runs, so callbacks arriving
    /// afterwards already have a target.
    /// </summary>
    protected override bool Initialize(GroMoreInterstitialAdManager m_instance)
    {
        m_InterstitalCallback = new InterstitalCallback(m_instance);

        ATInterstitialAutoAd.Instance.setListener(m_InterstitalCallback);

        return base.Initialize(m_instance);
    }

    /// <summary>
    /// Bridges SDK callbacks to the manager's Action fields. The fields are read at callback time,
    /// so handlers may be assigned or replaced after Initialize without registering the listener
    /// again.
    /// </summary>
    private class InterstitalCallback : ATInterstitialAdListener
    {
        /// <summary>
        /// The manager whose Action fields are looked up on every callback; it is set once in the
        /// constructor.
        /// </summary>
        private GroMoreInterstitialAdManager groMoreInterstitialAdManager;

        public InterstitalCallback(
            GroMoreInterstitialAdManager _groMoreInterstitialAdManager)
        {
            groMoreInterstitialAdManager = _groMoreInterstitialAdManager;
        }


        public void onInterstitialAdClick(string placementId,
            ATCallbackInfo callbackInfo)
        {
            // The callback info is serialized here for the log and again inside the posted task.
            // The handler's string is therefore built when the task runs, not when the SDK called
            // in.
            Debug.Log("Developer callback onInterstitialAdClick :" + placementId + "->"
                      + JsonMapper.ToJson(callbackInfo.toDictionary()));
            // The null check runs on the SDK thread, and the action is read again inside the
            // posted task, so a handler cleared in between is skipped there.
            if (groMoreInterstitialAdManager.m_onInterstitialAdClick != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreInterstitialAdManager.m_onInterstitialAdClick?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void onInterstitialAdClose(string placementId,
            ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer callback onInterstitialAdClose :" + placementId + "->"
                      + JsonMapper.ToJson(callbackInfo.toDictionary()));
            if (groMoreInterstitialAdManager.m_onInterstitialAdClose != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreInterstitialAdManager.m_onInterstitialAdClose?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void onInterstitialAdEndPlayingVideo(string placementId,
            ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer callback onInterstitialAdEndPlayingVideo :" + placementId +
                      "->" + JsonMapper.ToJson(callbackInfo.toDictionary()));
            if (groMoreInterstitialAdManager.m_onInterstitialAdEndPlayingVideo != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreInterstitialAdManager.m_onInterstitialAdEndPlayingVideo?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        /// <summary>
        /// This SDK callback provides a code and message instead of callback info, so nothing is
        /// serialized.
        /// </summary>
        public void onInterstitialAdFailedToPlayVideo(string placementId, string code,
            string message)
        {
            Debug.Log("Developer callback onInterstitialAdFailedToPlayVideo :" + placementId +
                      "--code:" + code + "--msg:" + message);
            if (groMoreInterstitialAdManager.m_onInterstitialAdFailedToPlayVideo != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreInterstitialAdManager.m_onInterstitialAdFailedToPlayVideo?.Invoke(placementId,
                        code, message);
                });
            }
        }

        public void onInterstitialAdLoad(string placementId)
        {
            Debug.Log("Developer callback onInterstitialAdLoad :" + placementId);
            if (groMoreInterstitialAdManager.m_onInterstitialAdLoad != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreInterstitialAdManager.m_onInterstitialAdLoad?.Invoke(placementId);
                });
            }
        }

        public void onInterstitialAdLoadFail(string placementId, string code, string message)
        {
            Debug.Log("Developer callback onInterstitialAdLoadFail :" + placementId + "--code:" +
                      code + "--msg:" + message);
            if (groMoreInterstitialAdManager.m_onInterstitialAdLoadFail != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreInterstitialAdManager.m_onInterstitialAdLoadFail?.Invoke(placementId, code,
                        message);
                });
            }
        }

        public void onInterstitialAdShow(string placementId, ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer callback onInterstitialAdShow :" + placementId + "->"
                      + JsonMapper.ToJson(callbackInfo.toDictionary()));
            if (groMoreInterstitialAdManager.m_onInterstitialAdShow != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreInterstitialAdManager.m_onInterstitialAdShow?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void onInterstitialAdStartPlayingVideo(string placementId,
            ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer callback onInterstitialAdStartPlayingVideo :" + placementId +
                      "->" + JsonMapper.ToJson(callbackInfo.toDictionary()));
            if (groMoreInterstitialAdManager.m_onInterstitialAdStartPlayingVideo != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreInterstitialAdManager.m_onInterstitialAdStartPlayingVideo?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void onInterstitialAdFailedToShow(string placementId)
        {
            Debug.Log("Developer callback onInterstitialAdFailedToShow :" + placementId);
            if (groMoreInterstitialAdManager.m_onInterstitialAdFailedToShow != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreInterstitialAdManager.m_onInterstitialAdFailedToShow?.Invoke(placementId);
                });
            }
        }

        /// <summary>
        /// Logs toAdsourceDictionary but forwards toDictionary, so the logged JSON and the
        /// handler's JSON come from different views of the same callback info.
        /// </summary>
        public void startLoadingADSource(string placementId, ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer startLoadingADSource------->"
                      + JsonMapper.ToJson(callbackInfo.toAdsourceDictionary()));
            if (groMoreInterstitialAdManager.m_startLoadingADSource != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreInterstitialAdManager.m_startLoadingADSource?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void finishLoadingADSource(string placementId, ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer finishLoadingADSource------->"
                      + JsonMapper.ToJson(callbackInfo.toAdsourceDictionary()));
            if (groMoreInterstitialAdManager.m_finishLoadingADSource != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreInterstitialAdManager.m_finishLoadingADSource?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        /// <summary>
        /// The log puts the code and message before the JSON, while the handler receives
        /// (placementId, json, code, message).
        /// </summary>
        public void failToLoadADSource(string placementId, ATCallbackInfo callbackInfo,
            string code, string message)
        {
            Debug.Log("Developer failToLoadADSource------code:" + code + "---message:" +
                      message+ "->"
                      + JsonMapper.ToJson(callbackInfo.toAdsourceDictionary()));
            if (groMoreInterstitialAdManager.m_failToLoadADSource != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreInterstitialAdManager.m_failToLoadADSource?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()), code, message);
                });
            }
        }
        
        /// <summary>
        /// Bidding callbacks mirror the loading ones: they use the same log/handler dictionary
        /// split, and the failure variant adds the code and message after the JSON.
        /// </summary>
        public void startBiddingADSource(string placementId,ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer startBiddingADSource------->"
                      + JsonMapper.ToJson(callbackInfo.toAdsourceDictionary()));
            if (groMoreInterstitialAdManager.m_startBiddingADSource != null)
            {
                UnityDispatcher.PostTask(()=>{
                    groMoreInterstitialAdManager.m_startBiddingADSource?.Invoke(placementId,JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void finishBiddingADSource(string placementId,ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer finishBiddingADSource------->"
                      + JsonMapper.ToJson(callbackInfo.toAdsourceDictionary()));
            if (groMoreInterstitialAdManager.m_finishBiddingADSource != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreInterstitialAdManager.m_finishBiddingADSource?.Invoke(placementId,JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }
        public void failBiddingADSource(string placementId,ATCallbackInfo callbackInfo,string code,string message)
        {
            Debug.Log("Developer failBiddingADSource------code:" + code+"---message:"+message+"->"
                      + JsonMapper.ToJson(callbackInfo.toAdsourceDictionary())); 
            if (groMoreInterstitialAdManager.m_failBiddingADSource != null)
            {
                UnityDispatcher.PostTask(()=>{
                    groMoreInterstitialAdManager.m_failBiddingADSource?.Invoke(placementId,JsonMapper.ToJson(callbackInfo.toDictionary()),code,message);
                });
            }       
        }
    }

    /// <summary>
    /// Wraps the single id in a one-element array, because the SDK call takes a batch of placement
    /// ids.
    /// </summary>
    public void addAutoLoadAdPlacementID(string unitId)
    {
        string[] IDs = {unitId};
        ATInterstitialAutoAd.Instance.addAutoLoadAdPlacementID(IDs);
    }

    /// <summary>
    /// Mirror of addAutoLoadAdPlacementID that takes the placement out of auto-loading.
    /// loadOrShowInterstitialAd only ever adds placements, so callers decide when auto-load stops.
    /// </summary>
    public void removeAutoLoadAdPlacementID(string unitId)
    {
        string[] IDs = {unitId};
        ATInterstitialAutoAd.Instance.removeAutoLoadAdPlacementID(IDs);
    }

    /// <summary>
    /// Registers the placement for auto-loading on every call, then asks the SDK whether an ad is
    /// ready. If nothing is shown, the method returns without any callback of its own, and the
    /// auto-load is left to fill the placement for a later call.
    /// </summary>
    public void loadOrShowInterstitialAd(string unitId, bool isShow, int width, int height,
        bool expressIfCan, bool mutedIfCan, bool useExpress2IfCanForGDT)
    {
        this.unitId = unitId;
        addAutoLoadAdPlacementID(unitId);
        bool isReady =
            ATInterstitialAutoAd.Instance.autoLoadInterstitialAdReadyForPlacementID(unitId);
        // Readiness was queried above whatever isShow is. Of the four cases, only isShow true with
        // a ready ad shows anything; for example, isShow true with no ready ad returns silently.
        if (isShow & isReady)
        {
            ATInterstitialAutoAd.Instance.showAutoAd(unitId);
        }
    }
}
