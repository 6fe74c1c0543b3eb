/*
 * Drives AnyThink native ads from Unity: it loads a placement at a requested size and, once an ad
 * is ready, builds a fixed layout config and renders an ATNativeAdView into the scene. A private
 * listener registered in Initialize forwards SDK events to public Action fields, posting each call
 * through UnityDispatcher. loadOrShowNative is the entry point: it records the requested
 * rectangle, then either cleans the previous view and shows, or starts a load. unionId,
 * currentNativeAd, m_width and m_height are shared between loadOrShowNative, showNative and
 * cleanView, so the latter two depend on values left by an earlier loadOrShowNative call.
 */
using System;
using System.Collections.Generic;
using AnyThinkAds.Api;
using AnyThinkAds.ThirdParty.LitJson;
using UnityEngine;

public class GroMoreNativeManager : Core.Singleton<GroMoreNativeManager>
{
    /// <summary>
    /// Placement id of the view last shown through loadOrShowNative; cleanView passes it to the SDK
    /// together with currentNativeAd.
    /// </summary>
    private string unionId = "";
    /// <summary>
    /// Handlers take the placement id first, followed by the callback info as JSON wherever the SDK
    /// supplies one.
    /// </summary>
    public System.Action<string> m_onAdLoaded;
    public System.Action<string, string, string> m_onAdLoadFail;
    public System.Action<string, string> m_onAdImpressed;
    public System.Action<string, string> m_onAdClicked;
    public System.Action<string> m_onAdVideoStart;
    public System.Action<string> m_onAdVideoEnd;
    /// <summary>
    /// Progress is forwarded as the raw int from the SDK; the log line leaves it out and prints
    /// only the placement id.
    /// </summary>
    public System.Action<string, int> m_onAdVideoProgress;
    /// <summary>
    /// Fires when the close button is clicked. Nothing in this class removes the view in response,
    /// so a handler must call cleanView if the view should go.
    /// </summary>
    public System.Action<string, string> m_onAdCloseButtonClicked;
    public System.Action<string, string> m_startLoadingADSource;
    public System.Action<string, string> m_finishLoadingADSource;
    /// <summary>
    /// Receives (placementId, json, code, message), the same shape as the bidding failure handler.
    /// </summary>
    public System.Action<string, string, string, string> m_failToLoadADSource;
    public System.Action<string, string> m_startBiddingADSource;
    public System.Action<string, string> m_finishBiddingADSource;
    public System.Action<string, string, string, string> m_failBiddingADSource;

    /// <summary>
    /// Only one rendered view is tracked. Showing again through loadOrShowNative cleans the previous
    /// one first.
    /// </summary>
    private ATNativeAdView currentNativeAd;

    /// <summary>
    /// Listener instance created in Initialize and handed to ATNativeAd.Instance.
    /// </summary>
    private ATNativeCallbackListener m_ATNativeCallbackListener;

    /// <summary>
    /// Registers the listener with the native SDK singleton before base initialization, so events
    /// from any later load reach the Action fields.
    /// </summary>
    protected override bool Initialize(GroMoreNativeManager m_instance)
    {
        m_ATNativeCallbackListener = new ATNativeCallbackListener(m_instance);
        ATNativeAd.Instance.setListener(m_ATNativeCallbackListener);
        return base.Initialize(m_instance);
    }

    /// <summary>
    /// Same pattern as the interstitial listener: log, null-check, then post to the main thread.
    /// The posted call checks the field again, so a handler cleared in between is skipped.
    /// </summary>
    private class ATNativeCallbackListener : ATNativeAdListener
    {
        /// <summary>
        /// Read on each callback, so fields assigned after Initialize are still seen.
        /// </summary>
        private GroMoreNativeManager groMoreNativeManager;

        public ATNativeCallbackListener(GroMoreNativeManager _groMoreNativeManager)
        {
            groMoreNativeManager = _groMoreNativeManager;
        }


        public void onAdLoaded(string placementId)
        {
            Debug.Log("Developer onAdLoaded------:" + placementId);
            if (groMoreNativeManager.m_onAdLoaded != null)
            {
                UnityDispatcher.PostTask(() => { groMoreNativeManager.m_onAdLoaded?.Invoke(placementId); });
            }
        }

        public void onAdLoadFail(string placementId, string code, string message)
        {
            Debug.Log("Developer onAdLoadFail------:" + placementId + "--code:" + code +
                      "--msg:" + message);
            if (groMoreNativeManager.m_onAdLoadFail != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreNativeManager.m_onAdLoadFail?.Invoke(placementId, code, message);
                });
            }
        }

        public void onAdImpressed(string placementId, ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer onAdImpressed------:" + placementId + "->"
                      + JsonMapper.ToJson(callbackInfo.toDictionary()));
            if (groMoreNativeManager.m_onAdImpressed != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreNativeManager.m_onAdImpressed?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void onAdClicked(string placementId, ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer onAdClicked------:" + placementId + "->"
                      + JsonMapper.ToJson(callbackInfo.toDictionary()));
            if (groMoreNativeManager.m_onAdClicked != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreNativeManager.m_onAdClicked?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }


        public void onAdVideoStart(string placementId)
        {
            Debug.Log("Developer onAdVideoStart------:" + placementId);
            if (groMoreNativeManager.m_onAdVideoStart != null)
            {
                UnityDispatcher.PostTask(() => { groMoreNativeManager.m_onAdVideoStart?.Invoke(placementId); });
            }
        }

        public void onAdVideoEnd(string placementId)
        {
            Debug.Log("Developer onAdVideoEnd------:" + placementId);
            if (groMoreNativeManager.m_onAdVideoEnd != null)
            {
                UnityDispatcher.PostTask(() => { groMoreNativeManager.m_onAdVideoEnd?.Invoke(placementId); });
            }
        }

        /// <summary>
        /// Each progress update posts its own task, so a handler can receive many calls for a
        /// single video.
        /// </summary>
        public void onAdVideoProgress(string placementId, int progress)
        {
            Debug.Log("Developer onAdVideoProgress------:" + placementId);
            if (groMoreNativeManager.m_onAdVideoProgress != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreNativeManager.m_onAdVideoProgress?.Invoke(placementId, progress);
                });
            }
        }

        public void onAdCloseButtonClicked(string placementId, ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer onAdCloseButtonClicked------:" + placementId + "->"
                      + JsonMapper.ToJson(callbackInfo.toDictionary()));
            if (groMoreNativeManager.m_onAdCloseButtonClicked != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreNativeManager.m_onAdCloseButtonClicked?.Invoke(placementId,
                        JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }
        
        /// <summary>
        /// As in the interstitial listener, the log uses toAdsourceDictionary while the handler
        /// gets toDictionary.
        /// </summary>
        public void startLoadingADSource(string placementId,ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer startLoadingADSource------->"
                      + JsonMapper.ToJson(callbackInfo.toAdsourceDictionary()));
            if (groMoreNativeManager.m_startLoadingADSource != null)
            {
                UnityDispatcher.PostTask(()=>{
                    groMoreNativeManager.m_startLoadingADSource?.Invoke(placementId,JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void finishLoadingADSource(string placementId,ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer finishLoadingADSource------->"
                      + JsonMapper.ToJson(callbackInfo.toAdsourceDictionary()));
            if (groMoreNativeManager.m_finishLoadingADSource != null)
            {
                UnityDispatcher.PostTask(()=>{
                    groMoreNativeManager.m_finishLoadingADSource?.Invoke(placementId,JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void failToLoadADSource(string placementId,ATCallbackInfo callbackInfo,string code,string message)
        {
            Debug.Log("Developer failToLoadADSource------code:" + code+"---message:"+message+"->"
                      + JsonMapper.ToJson(callbackInfo.toAdsourceDictionary())); 
            if (groMoreNativeManager.m_failToLoadADSource != null)
            {
                UnityDispatcher.PostTask(()=>{
                    groMoreNativeManager.m_failToLoadADSource?.Invoke(placementId,JsonMapper.ToJson(callbackInfo.toDictionary()),code,message);
                });
            }
        }
        
        public void startBiddingADSource(string placementId,ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer startBiddingADSource------->"
                      + JsonMapper.ToJson(callbackInfo.toAdsourceDictionary()));
            if (groMoreNativeManager.m_startBiddingADSource != null)
            {
                UnityDispatcher.PostTask(()=>{
                    groMoreNativeManager.m_startBiddingADSource?.Invoke(placementId,JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }

        public void finishBiddingADSource(string placementId,ATCallbackInfo callbackInfo)
        {
            Debug.Log("Developer finishBiddingADSource------->"
                      + JsonMapper.ToJson(callbackInfo.toAdsourceDictionary()));
            if (groMoreNativeManager.m_finishBiddingADSource != null)
            {
                UnityDispatcher.PostTask(() =>
                {
                    groMoreNativeManager.m_finishBiddingADSource?.Invoke(placementId,JsonMapper.ToJson(callbackInfo.toDictionary()));
                });
            }
        }
        public void failBiddingADSource(string placementId,ATCallbackInfo callbackInfo,string code,string message)
        {
            Debug.Log("Developer failBiddingADSource------code:" + code+"---message:"+message+"->"
                      + JsonMapper.ToJson(callbackInfo.toAdsourceDictionary())); 
            if (groMoreNativeManager.m_failBiddingADSource != null)
            {
                UnityDispatcher.PostTask(()=>{
                    groMoreNativeManager.m_failBiddingADSource?.Invoke(placementId,JsonMapper.ToJson(callbackInfo.toDictionary()),code,message);
                });
            }       
        }
    }


    /// <summary>
    /// Rectangle from the last loadOrShowNative call. showNative reads m_width and m_height for the
    /// parent view's size; both stay 0 until loadOrShowNative has run once.
    /// </summary>
    private int m_x;
    private int m_y;
    private int m_width;
    private int m_height;

    /// <summary>
    /// Records the requested rectangle first, so that showNative sees this call's size. If isshow
    /// is set and the SDK has an ad ready, the previous view is cleaned and this placement is
    /// shown; otherwise a load starts with the given width and height. For example, isshow true
    /// with nothing ready only loads, and the caller must call again after m_onAdLoaded fires to
    /// display the ad.
    /// </summary>
    public void loadOrShowNative(string unitId, bool isshow, int x, int y, int width, int height,
        bool expressIfCan,
        bool express2IfCanForGDT, bool mutedIfCan)
    {
        m_x = x;
        m_y = y;
        m_width = width;
        m_height = height;

        bool isReady = ATNativeAd.Instance.hasAdReady(unitId);

        if (isshow & isReady)
        {
            // A view still shown is cleaned first, so its reference is not lost.
            if (currentNativeAd != null)
            {
                cleanView();
            }
            // Assigned only after cleanView, so cleanView still passes the old placement id that
            // matches the old view.
            unionId = unitId;
            showNative(unitId);
        }
        else
        {
            loadNative(unitId, width, height);
        }
    }

    /// <summary>
    /// Passes the size as an ATSize under the SDK's native-size extra key; the dictionary holds
    /// only that entry.
    /// </summary>
    public void loadNative(string unitId, int width, int height)
    {
        Debug.Log("Developer load native, placementId = " + unitId);
        Dictionary<string, object> dict = new Dictionary<string, object>();
        ATSize mATSize = new ATSize(width, height);
        dict.Add(ATNativeAdLoadingExtra.kATNativeAdLoadingExtraNativeAdSizeStruct, mATSize);
        ATNativeAd.Instance.loadNativeAd(unitId, dict);
    }


    /// <summary>
    /// Builds a fresh config on every call, with one ATNativeItemProperty per ad element holding
    /// position, size, text color, background color and an alignment code, and then renders it. The
    /// parent's size comes from m_width and m_height, so calling this outside loadOrShowNative uses
    /// whatever size was stored last. checkAdStatus is only logged, and rendering goes ahead
    /// whatever status it returns.
    /// </summary>
    public void showNative(string unitId)
    {
        Debug.Log("Developer is native ready....");
        string status = ATNativeAd.Instance.checkAdStatus(unitId);
        Debug.Log("Developer checkAdStatus native...." + status);
        Debug.Log("Developer show native....");
        ATNativeConfig config = new ATNativeConfig();
        // Default text and background colors shared by most elements; the CTA, description and
        // close button pass their own colors.
        string textDescColor = "#ffffff";
        string descBackgroundColor = "#000000";

        ATNativeItemProperty parentProperty;
        ATNativeItemProperty adlogoProperty;
        ATNativeItemProperty appIconProperty;
        ATNativeItemProperty ctaButtonProperty;
        ATNativeItemProperty descProperty;
        ATNativeItemProperty mainImageProperty;
        ATNativeItemProperty titleProperty;
        ATNativeItemProperty dislikeButtonProperty;

        int x = 0;
        int y = 0;
        int w = 0;
        int h = 0;
        int alignment;
        // parent view
        x = 100;
        y = 100;
        w = m_width;
        h = m_height;
        alignment = 17;
        parentProperty =
            new ATNativeItemProperty(x, y, w, h, textDescColor, descBackgroundColor, alignment);

        //advertising logo
        x = 0;
        y = 0;
        w = 90;
        h = 60;
        alignment = 17;
        adlogoProperty = new ATNativeItemProperty(x, y, w, h, textDescColor, descBackgroundColor,
            alignment);

        //app icon
        x = 0;
        y = 100;
        w = 180;
        h = 150;
        alignment = 17;
        appIconProperty = new ATNativeItemProperty(x, y, w, h, textDescColor, descBackgroundColor,
            alignment);

        //cta buttom
        x = 0;
        y = 450;
        w = 900;
        h = 150;
        alignment = 17;
        ctaButtonProperty = new ATNativeItemProperty(x, y, w, h, "#ff21bcab", "#ffffff",
            alignment);

        //desc
        x = 180;
        y = 300;
        w = 700;
        h = 140;
        alignment = 10;
        descProperty = new ATNativeItemProperty(x, y, w, h, textDescColor, "#777777", alignment);

        //main image
        x = 180;
        y = 20;
        w = 700;
        h = 290;
        alignment = 17;
        mainImageProperty = new ATNativeItemProperty(x, y, w, h, textDescColor, descBackgroundColor,
            alignment);

        //title
        x = 0;
        y = 300;
        w = 180;
        h = 150;
        alignment = 12;
        titleProperty = new ATNativeItemProperty(x, y, w, h, textDescColor, descBackgroundColor,
            alignment);

        //close button
        x = 825;
        y = 0;
        w = 75;
        h = 75;
        alignment = 17;     
        // The close button is the only element built with the extra true argument, and it has its
        // own text color string.
        dislikeButtonProperty = new ATNativeItemProperty(x, y, w, h, "#00000000", descBackgroundColor,
            alignment, true);


        // Every property is assigned before the view is built from the config.
        config.parentProperty = parentProperty;
        config.adLogoProperty = adlogoProperty;
        config.appIconProperty = appIconProperty;
        config.ctaButtonProperty = ctaButtonProperty;
        config.descProperty = descProperty;
        config.mainImageProperty = mainImageProperty;
        config.titleProperty = titleProperty;
        config.dislikeButtonProperty = dislikeButtonProperty;

        // A new view is made on every show and kept, so cleanView removes the most recent one.
        currentNativeAd = new ATNativeAdView(config);
        Debug.Log("Developer renderAdToScene with adatpive height--->");
        // The render options hold one entry that places the ad at the bottom, and the SDK receives
        // the view kept in currentNativeAd.
        Dictionary<string, string> adrender = new Dictionary<string, string>();
        adrender.Add("Position", "Bottom");
        ATNativeAd.Instance.renderAdToScene(unitId, currentNativeAd, adrender);
    }


    /// <summary>
    /// Asks the SDK to remove currentNativeAd for unionId. The field is not cleared afterwards, so
    /// the next show through loadOrShowNative calls this again for the same view before replacing
    /// it.
    /// </summary>
    public void cleanView()
    {
        Debug.Log("Developer cleanView native....");
        ATNativeAd.Instance.cleanAdView(unionId, currentNativeAd);
    }

    /// <summary>
    /// Packs a Unity Color into one int as RGBA, 8 bits per channel, with red in the top byte. Each
    /// channel in 0..1 is scaled to 0..255 and rounded. For example, opaque red (1, 0, 0, 1) gives
    /// 255&lt;&lt;24 | 255 = 0xFF0000FF, which as a signed int is -16776961. A channel above 1
    /// rounds past 255, and its extra bits spill into the byte above it.
    /// </summary>
    public int ColorToInt(Color c)
    {
        int i = 0;
        i |= Mathf.RoundToInt(c.r * 255) << 24;
        i |= Mathf.RoundToInt(c.g * 255) << 16;
        i |= Mathf.RoundToInt(c.b * 255) << 8;
        i |= Mathf.RoundToInt(c.a * 255) << 0;
        return i;
    }
}
