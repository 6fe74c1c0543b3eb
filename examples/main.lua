-- The example Lua main: plays the game scripts' part and no more.
function Main()
    local interstitial = GroMoreInterstitialAdManager.Instance()
    interstitial.m_onInterstitialAdLoad = function(id) print("interstitial loaded: " .. id) end
    interstitial.m_onInterstitialAdShow = function(id, info) print("interstitial shown: " .. id .. " " .. info) end
    interstitial.m_onInterstitialAdClose = function(id, info) print("interstitial closed: " .. id) end
    interstitial:loadOrShowInterstitialAd("interstitial_1", true, 0, 0, false, false, false)

    local native = GroMoreNativeManager.Instance()
    native.m_onAdLoaded = function(id)
        print("native loaded: " .. id)
        native:loadOrShowNative(id, true, 0, 0, 600, 300, false, false, false)
    end
    native.m_onAdImpressed = function(id, info) print("native shown: " .. id) end
    native:loadOrShowNative("native_1", true, 0, 0, 600, 300, false, false, false)

    local video = GroMoreRewardVideoManager.Instance()
    video.m_onReward = function(id, info) print("video reward: " .. id) end
    video.m_onRewardedVideoAdPlayClosed = function(id, isReward, info)
        print("video closed: " .. id .. ", rewarded " .. tostring(isReward))
    end
    video:loadOrShowVideo("video_1", true, "user_1", 10, "coin", "level=3", false)

    local wechat = WechatBridge.getInstance()
    wechat:GetWechatUserInfoForLua(function(ok, info) print("wechat login: " .. tostring(ok) .. " " .. info) end)
    wechat:SetShareCallbackForLua(function(json) print("wechat share: " .. json) end)
    wechat:SendText(0, "hello from Lua")
    wechat:ToPayForLua("partner_1", "prepay_1", "nonce_1", "sign_1", "1700000000", "order_1",
        function(json) print("wechat pay: " .. json) end)
end
