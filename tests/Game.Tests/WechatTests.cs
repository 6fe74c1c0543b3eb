using System;
using System.Collections.Generic;
using System.IO;
using com.u3d.plugins;
using Game;
using LitJson;
using LuaInterface;
using Xunit;

public class WechatTests
{
    private readonly WechatBridge bridge = WechatBridge.getInstance();
    private readonly string tokenFile;

    public WechatTests()
    {
        tokenFile = Scene.FreshDataPath() + "/temp/wechat_data";
        WechatUtil.userDeclines = false;
        WechatUtil.paid = false;
    }

    /// <summary>
    /// Counts the authorizations in the whole accumulated call log, so callers compare before and
    /// after.
    /// </summary>
    private static int Authorizations => WechatUtil.calls.FindAll(c => c == "GetAuth").Count;

    /// <summary>
    /// Runs frames until the callback fires, up to Scene.RunUntil's 300-frame limit, and then
    /// returns its result.
    /// </summary>
    private (bool, string) Login()
    {
        (bool, string)? result = null;
        bridge.GetWechatUserInfo((ok, text) => result = (ok, text));
        Scene.RunUntil(() => result != null);
        return result.Value;
    }

    private JsonData Tokens => JsonMapper.ToObject(File.ReadAllText(tokenFile));

    /// <summary>
    /// A null argument keeps the saved value, and the openid is always kept.
    /// </summary>
    private void SaveTokens(string access, string refresh)
    {
        JsonData saved = Tokens;
        bridge.SaveWechatData(access ?? saved["access_token"].ToString(), refresh ?? saved["refresh_token"].ToString(),
            saved["openid"].ToString());
    }

    [Fact]
    public void LoginAuthorizesSavesTheTokensThenReusesThem()
    {
        int before = Authorizations;
        (bool ok, string info) = Login();

        Assert.True(ok);
        Assert.Equal("player", JsonMapper.ToObject(info)["nickname"].ToString());
        Assert.Equal(before + 1, Authorizations);
        Assert.Equal(JsonMapper.ToObject(info)["openid"].ToString(), Tokens["openid"].ToString());
        Assert.True(Login().Item1);
        Assert.Equal(before + 1, Authorizations);
    }

    [Fact]
    public void LoginRefreshesAnUnknownAccessTokenAndAuthorizesAgainOnAnUnknownRefreshToken()
    {
        Login();
        int before = Authorizations;
        // A stale access token with a valid refresh token is refreshed without a new
        // authorization. When both tokens are stale, the bridge authorizes again.
        SaveTokens("stale", null);
        Assert.True(Login().Item1);
        Assert.NotEqual("stale", Tokens["access_token"].ToString());
        Assert.Equal(before, Authorizations);

        SaveTokens("stale", "stale");
        Assert.True(Login().Item1);
        Assert.Equal(before + 1, Authorizations);
    }

    [Fact]
    public void LoginFailsWhenTheUserDeclinesOrTheServerIsDown()
    {
        WechatUtil.userDeclines = true;
        Assert.Equal((false, "授权失败"), Login());

        WechatUtil.userDeclines = false;
        // Tokens are saved first, so the failure below comes from the API call and not from
        // authorization.
        Login();
        Environment.SetEnvironmentVariable("WECHAT_API_URL", "http://127.0.0.1:9");
        try
        {
            Assert.Equal((false, "网络错误"), Login());
        }
        finally
        {
            Environment.SetEnvironmentVariable("WECHAT_API_URL", Scene.ApiUrl);
        }
    }

    [Fact]
    public void LuaLoginCallbackIsCalledOnce()
    {
        LuaState L = Scene.Lua(@"
calls = 0
function Main()
    WechatBridge.getInstance():GetWechatUserInfoForLua(function(ok, info)
        calls = calls + 1
        assert(ok and info:find('openid'), info)
    end)
end
function Check(n) assert(calls == n, calls) end");
        bool done = false;
        // The C# callback marks completion. The later Login must not call the Lua function again,
        // which Check(1) verifies.
        bridge.onGetUserInfoCallback = (ok, info) => done = true;
        Scene.Call(L, "Main");
        Scene.RunUntil(() => done);
        Login();
        Scene.Call(L, "Check", 1);
    }

    [Fact]
    public void SharesHandThePluginTheirKindTargetAndJsonAndTheAnswerReachesBothCallbacks()
    {
        List<string> answers = new List<string>();
        bridge.SetShareCallback(answers.Add);
        LuaState L = Scene.Lua(@"
answers = 0
function Main()
    local w = WechatBridge.getInstance()
    w:SetShareCallbackForLua(function(json) answers = answers + 1 end)
    w:SendText(0, 'hi')
    w:SendImage(1, '/i.png', '', 'd')
    w:SendVideo(0, 'v', 't', 'title', '')
    w:SendMusic(0, 'm', '', '', '')
    w:SendEmoji(0, 'e', '', 'x', '')
    w:SendWebpage(1, 'w', '', '', 'd')
    w:SendFile(0, 'f', 't', '', '')
end
function Check(n) assert(answers == n, answers) end");
        int before = WechatUtil.calls.Count;
        Scene.Call(L, "Main");

        // Each share kind maps to an action type from 1 to 7, the target passes through, and empty
        // strings are left out of the JSON.
        Assert.Equal(new[]
        {
            "SendShareInfo 1 0 {\"text\":\"hi\"}",
            "SendShareInfo 2 1 {\"imgPath\":\"/i.png\",\"description\":\"d\"}",
            "SendShareInfo 3 0 {\"videoUrl\":\"v\",\"thumbPath\":\"t\",\"title\":\"title\"}",
            "SendShareInfo 4 0 {\"musicUrl\":\"m\"}",
            "SendShareInfo 5 0 {\"emojiPath\":\"e\",\"title\":\"x\"}",
            "SendShareInfo 6 1 {\"webpageUrl\":\"w\",\"description\":\"d\"}",
            "SendShareInfo 7 0 {\"filePath\":\"f\",\"thumbPath\":\"t\"}",
        }, WechatUtil.calls.GetRange(before, 7));
        Assert.Equal(7, answers.Count);
        Assert.Equal("{\"actiontype\":7,\"errCode\":0}", answers[6]);
        // The Lua callback was called for all seven answers as well.
        Scene.Call(L, "Check", 7);
    }

    [Fact]
    public void PayAnswersUnpaidUnlessMadePaidAndASecondLuaPayReleasesTheFirstFunction()
    {
        List<string> answers = new List<string>();
        bridge.onPayCallback = answers.Add;
        // Unpaid answers carry errCode -2. Paid answers carry 0.
        bridge.ToPay("p", "prepay_1", "n", "s", "1", "ext_1");
        Assert.Equal("ToPay p prepay_1 n s 1 ext_1", WechatUtil.calls[WechatUtil.calls.Count - 1]);
        WechatUtil.paid = true;
        bridge.ToPay("p", "prepay_2", "n", "s", "1", "ext_2");
        Assert.Equal(new[]
        {
            "{\"errCode\":-2,\"prepayId\":\"prepay_1\",\"extData\":\"ext_1\"}",
            "{\"errCode\":0,\"prepayId\":\"prepay_2\",\"extData\":\"ext_2\"}",
        }, answers);

        // Each Lua function is called once, and only for its own pay. The C# callback set above
        // receives both answers too, which makes four in all.
        LuaState L = Scene.Lua(@"
first, second = 0, 0
function Main()
    local w = WechatBridge.getInstance()
    w:ToPayForLua('p', 'prepay_3', 'n', 's', '1', 'ext_3', function(json) first = first + 1 end)
    w:ToPayForLua('p', 'prepay_4', 'n', 's', '1', 'ext_4', function(json)
        second = second + 1
        assert(json:find('prepay_4'), json)
    end)
end
function Check() assert(first == 1 and second == 1, first .. ' ' .. second) end");
        Scene.Call(L, "Main");
        Scene.Call(L, "Check");
        Assert.Equal(4, answers.Count);
    }

    [Fact]
    public void CapabilitiesOpenWechatAndUnregisterThatForgetsTheTokens()
    {
        Assert.True(bridge.IsSuportTimeline() && bridge.IsWXAppInstalled() && bridge.IsSuportPay());
        bridge.OpenWechat();
        Assert.Equal("OpenWechat", WechatUtil.calls[WechatUtil.calls.Count - 1]);

        Login();
        // Unregistering deletes the token file, so the next login authorizes again.
        bridge.UnregisterSDK();
        Assert.Equal("UnregisterApp", WechatUtil.calls[WechatUtil.calls.Count - 1]);
        Assert.False(File.Exists(tokenFile));
        int before = Authorizations;
        Assert.True(Login().Item1);
        Assert.Equal(before + 1, Authorizations);
    }
}
