// Stand-in for the AnyThink ad SDK (an ad service, not rebuilt): what its ad kinds share. A
// placement loads at once when asked, with no network; an empty placement id fails to load.
using System;
using System.Collections.Generic;

namespace AnyThinkAds.Api
{
    /// <summary>The ad-source events every kind's listener has.</summary>
    public interface ATAdSourceListener
    {
        void startLoadingADSource(string placementId, ATCallbackInfo callbackInfo);
        void finishLoadingADSource(string placementId, ATCallbackInfo callbackInfo);
        void failToLoadADSource(string placementId, ATCallbackInfo callbackInfo, string code, string message);
        void startBiddingADSource(string placementId, ATCallbackInfo callbackInfo);
        void finishBiddingADSource(string placementId, ATCallbackInfo callbackInfo);
        void failBiddingADSource(string placementId, ATCallbackInfo callbackInfo, string code, string message);
    }

    /// <summary>The placement and the ad source that served it.</summary>
    public class ATCallbackInfo
    {
        private readonly string placementId;

        public ATCallbackInfo(string placementId)
        {
            this.placementId = placementId;
        }

        public Dictionary<string, object> toAdsourceDictionary()
        {
            return new Dictionary<string, object>
            {
                { "placement_id", placementId },
                { "network_name", "stand-in" },
                { "adsource_id", "1" },
                { "ecpm", 1.0 },
            };
        }

        public Dictionary<string, object> toDictionary()
        {
            return toAdsourceDictionary();
        }
    }

    internal static class ATAdSource
    {
        public const string EmptyPlacement = "placement id is empty";

        /// <summary>Loads a placement at once: the ad-source events, then loaded; or failed.</summary>
        public static void Load(ATAdSourceListener listener, string placementId, Action<string> loaded,
            Action<string, string, string> failed)
        {
            ATCallbackInfo info = new ATCallbackInfo(placementId);
            if (string.IsNullOrEmpty(placementId))
            {
                listener?.failToLoadADSource(placementId, info, "-1", EmptyPlacement);
                failed(placementId, "-1", EmptyPlacement);
                return;
            }
            listener?.startLoadingADSource(placementId, info);
            listener?.finishLoadingADSource(placementId, info);
            loaded(placementId);
        }

        public static string Status(bool ready)
        {
            return ThirdParty.LitJson.JsonMapper.ToJson(new Dictionary<string, object>
            {
                { "isLoading", false },
                { "isReady", ready },
            });
        }
    }

    /// <summary>
    /// Auto-load: a placement added loads at once, and again after each show, until removed.
    /// </summary>
    public abstract class ATAutoAd<TListener> where TListener : class, ATAdSourceListener
    {
        /// <summary>The one listener; reachable, so a test can raise the other events.</summary>
        public TListener listener;
        protected readonly HashSet<string> autoLoad = new HashSet<string>();
        protected readonly HashSet<string> ready = new HashSet<string>();

        public void setListener(TListener listener)
        {
            this.listener = listener;
        }

        public void addAutoLoadAdPlacementID(string[] placementIds)
        {
            foreach (string placementId in placementIds)
            {
                autoLoad.Add(placementId);
                LoadWhenWanted(placementId);
            }
        }

        public void removeAutoLoadAdPlacementID(string[] placementIds)
        {
            foreach (string placementId in placementIds)
            {
                autoLoad.Remove(placementId);
                ready.Remove(placementId);
            }
        }

        private void LoadWhenWanted(string placementId)
        {
            if (autoLoad.Contains(placementId) && !ready.Contains(placementId))
            {
                ATAdSource.Load(listener, placementId, id =>
                {
                    ready.Add(id);
                    Loaded(id);
                }, LoadFailed);
            }
        }

        public void showAutoAd(string placementId)
        {
            if (ready.Remove(placementId))
            {
                Show(placementId, new ATCallbackInfo(placementId));
                LoadWhenWanted(placementId);
            }
            else
            {
                ShowFailed(placementId);
            }
        }

        protected abstract void Loaded(string placementId);
        protected abstract void LoadFailed(string placementId, string code, string message);
        protected abstract void Show(string placementId, ATCallbackInfo callbackInfo);
        protected abstract void ShowFailed(string placementId);
    }
}

namespace AnyThinkAds.ThirdParty.LitJson
{
    /// <summary>The SDK's JSON writer, handed on to the LitJson package.</summary>
    public static class JsonMapper
    {
        public static string ToJson(object obj)
        {
            return global::LitJson.JsonMapper.ToJson(obj);
        }
    }
}
