// Stand-in for the AnyThink ad SDK (an ad service, not rebuilt): native ads, loaded at a size and
// rendered into a kept view with a layout config.
using System.Collections.Generic;

namespace AnyThinkAds.Api
{
    /// <summary>
    /// Native ads here draw nothing. Loading only marks the placement ready, and renderAdToScene
    /// only keeps the view and extra and raises impressed. cleanAdView only forgets the kept view.
    /// The AnyThink SDK instead lays out and shows a real native view from the config, then tears
    /// it down.
    /// </summary>
    public interface ATNativeAdListener : ATAdSourceListener
    {
        void onAdLoaded(string placementId);
        void onAdLoadFail(string placementId, string code, string message);
        void onAdImpressed(string placementId, ATCallbackInfo callbackInfo);
        void onAdClicked(string placementId, ATCallbackInfo callbackInfo);
        void onAdVideoStart(string placementId);
        void onAdVideoEnd(string placementId);
        void onAdVideoProgress(string placementId, int progress);
        void onAdCloseButtonClicked(string placementId, ATCallbackInfo callbackInfo);
    }

    public class ATSize
    {
        public int width;
        public int height;

        public ATSize(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public static class ATNativeAdLoadingExtra
    {
        public const string kATNativeAdLoadingExtraNativeAdSizeStruct = "native_ad_size";
    }

    public class ATNativeItemProperty
    {
        public int x, y, width, height;
        public string textColor, backgroundColor;
        public int alignment;
        public bool flag;

        public ATNativeItemProperty(int x, int y, int width, int height, string textColor,
            string backgroundColor, int alignment, bool flag = false)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
            this.textColor = textColor;
            this.backgroundColor = backgroundColor;
            this.alignment = alignment;
            this.flag = flag;
        }
    }

    public class ATNativeConfig
    {
        public ATNativeItemProperty parentProperty, adLogoProperty, appIconProperty, ctaButtonProperty,
            descProperty, mainImageProperty, titleProperty, dislikeButtonProperty;
    }

    public class ATNativeAdView
    {
        public ATNativeConfig config;

        public ATNativeAdView(ATNativeConfig config)
        {
            this.config = config;
        }
    }

    public class ATNativeAd
    {
        public static readonly ATNativeAd Instance = new ATNativeAd();

        /// <summary>The one listener; reachable, so a test can raise the other events.</summary>
        public ATNativeAdListener listener;
        private readonly HashSet<string> ready = new HashSet<string>();

        /// <summary>What each placement was loaded with, the views rendered and their extras.</summary>
        public readonly Dictionary<string, Dictionary<string, object>> loadExtras =
            new Dictionary<string, Dictionary<string, object>>();
        public readonly Dictionary<string, ATNativeAdView> views = new Dictionary<string, ATNativeAdView>();
        public readonly Dictionary<string, Dictionary<string, string>> renderExtras =
            new Dictionary<string, Dictionary<string, string>>();

        public void setListener(ATNativeAdListener listener)
        {
            this.listener = listener;
        }

        public void loadNativeAd(string placementId, Dictionary<string, object> extra)
        {
            loadExtras[placementId ?? ""] = extra;
            ATAdSource.Load(listener, placementId, id =>
            {
                ready.Add(id);
                listener?.onAdLoaded(id);
            }, (id, code, message) => listener?.onAdLoadFail(id, code, message));
        }

        public bool hasAdReady(string placementId)
        {
            return ready.Contains(placementId);
        }

        public string checkAdStatus(string placementId)
        {
            return ATAdSource.Status(ready.Contains(placementId));
        }

        /// <summary>Renders a ready ad into the view and uses it up; with no ready ad nothing shows.</summary>
        public void renderAdToScene(string placementId, ATNativeAdView view, Dictionary<string, string> extra)
        {
            if (ready.Remove(placementId))
            {
                views[placementId] = view;
                renderExtras[placementId] = extra;
                listener?.onAdImpressed(placementId, new ATCallbackInfo(placementId));
            }
        }

        public void cleanAdView(string placementId, ATNativeAdView view)
        {
            if (view != null && views.TryGetValue(placementId, out ATNativeAdView kept) && kept == view)
            {
                views.Remove(placementId);
            }
        }
    }
}
