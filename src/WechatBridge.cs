/*
 * Drives WeChat login, payment and sharing through a Java class called with AndroidJavaClass, for
 * both C# and Lua callers. The singleton's constructor subscribes to three reply events of
 * AndroidIOSMessageManager and sends that GameObject's name and the reply method names to Java, so
 * WeChat replies come back as Unity messages. Login is a chain of coroutines run on the manager. A
 * token pair cached in a file is checked, refreshed, or replaced through a fresh authorization
 * code, then user info is fetched and reported through onGetUserInfo. Share and pay replies are
 * passed on as raw JSON to whichever C# and Lua callbacks are set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using System.IO;
using Core;
using LitJson;
using Game;
using LuaInterface;

public class WechatBridge
{
    /// <summary>
    /// These values are sent to Java as ints by SendShareInfo and compared with the reply's
    /// "actiontype" field in onRespFormAndroidWechat.
    /// </summary>
    public enum ActionType
    {
        Get_Auth = 0,//获取auth
        Share_Text = 1,//分享文本
        Share_Image = 2,//分享图片
        Share_Video = 3,//分享视频
        Share_Music = 4,//分享音乐
        Share_Emoji = 5,//分享表情
        Share_WebPage = 6,//分享webpage
        Share_File = 7,//分享文件
    }

    /// <summary>
    /// Created by the first getInstance call, which also runs the Java SDK setup in the
    /// constructor.
    /// </summary>
    private static WechatBridge _instance;
    /// <summary>
    /// Handle to the Java class used for every native call in this bridge.
    /// </summary>
    private AndroidJavaClass wechatUtil;

    /// <summary>
    /// The C# user-info callback stays set across calls. The Lua one is disposed and cleared after
    /// it fires once.
    /// </summary>
    public System.Action<bool, string> onGetUserInfoCallback;
    public LuaFunction onGetUserInfoCallbackForLua;

    /// <summary>
    /// Both receive the raw reply JSON for every response that is not a login reply.
    /// </summary>
    public System.Action<string> onShareCallback;
    public LuaFunction onShareCallbackForLua;

    /// <summary>
    /// Both receive the raw pay reply JSON. The Lua one stays set until ToPayForLua replaces it.
    /// </summary>
    public System.Action<string> onPayCallback;
    public LuaFunction onPayCallbackForLua;



    /// <summary>
    /// The first call builds the bridge, so AndroidIOSMessageManager and AppSDKConfig must already
    /// be usable at that point.
    /// </summary>
    public static WechatBridge getInstance()
    {
        if (_instance == null)
        {
            _instance = new WechatBridge();
        }

        return _instance;
    }

    /// <summary>
    /// android 保存在本地的access_token refresh_token openid的文件名
    /// </summary>
    string fileName = "wechat_data";

    /// <summary>
    /// android iso 用来接收 从 Android  UDP 返回的数据， 需要硬编码，否则panal用不了
    /// </summary>
    string androidMessageManagerName = "AndroidMessageManager";

    /// <summary>
    /// These three names are sent to Java in InitSDK as the methods to call on the manager
    /// GameObject with reply JSON.
    /// </summary>
    string u3dCallbackName_onResp = "onRespFormAndroidWechat";
    string u3dCallbackName_onReq = "onReqFormAndroidWechat";
    string u3dCallbackName_onPayResp = "onPayRespFormAndroidWechat";
    string AndroidClassName_WechatUtil = "com.u3d.plugins.WechatUtil";
    private WechatBridge()
    {
        wechatUtil = new AndroidJavaClass(AndroidClassName_WechatUtil);
        AndroidIOSMessageManager mesManager = AndroidIOSMessageManager.getInstance();//不能copy 预制体，否则获取的名字就不对
        // The live object's name overwrites the default above before InitSDK sends it to Java.
        androidMessageManagerName = mesManager.gameObject.name;
        mesManager.onRespFormAndroidWechatCallBack += onRespFormAndroidWechat;
        mesManager.onReqFormAndroidWechatCallBack += onReqFormAndroidWechat;
        mesManager.onPayResqFormAndroidWechatCallBack += onPayRespFormAndroidWechat;
        // InitSDK must come after the name is read, because it passes that name on.
        InitSDK(Singleton<AppSDKConfig>.Instance().WX_APP_ID);
    }

    /// <summary>
    /// 初始化微信平台
    /// </summary>
    /// <param name="wechatAppId">微信App Id</param>
    public void InitSDK(string wechatAppId)
    {
        // Sends the app id, the target object name and the three reply method names in this order.
        wechatUtil.CallStatic("InitSDK", wechatAppId, androidMessageManagerName, u3dCallbackName_onResp, u3dCallbackName_onReq, u3dCallbackName_onPayResp);
    }

    //打开微信
    public void OpenWechat()
    {
        wechatUtil.CallStatic("OpenWechat");
    }

    //判断是否支持显示微信朋友圈入口
    //如果微信支持，返回TRUE，否则返回FALSE；如果没调用该接口，也默认外部支持
    public bool IsSuportTimeline()
    {
        // Like the two queries below, this is a blocking static Java call that returns the Java
        // boolean.
        return wechatUtil.CallStatic<bool>("IsSuportTimeline");
    }

    //判断是否安装微信
    //已安装，返回TRUE，否则返回FALSE；如果没调用该接口，也默认外部支持
    public bool IsWXAppInstalled()
    {
        return wechatUtil.CallStatic<bool>("IsWXAppInstalled");
    }

    //判断是否支持微信支付
    public bool IsSuportPay()
    {
        return wechatUtil.CallStatic<bool>("IsSuportPay");
    }

    /// <summary>
    /// Subscribed in the constructor, but incoming requests are ignored.
    /// </summary>
    private void onReqFormAndroidWechat(string json)
    {
    }

    /// <summary>
    /// Both callbacks get the same raw JSON. Unlike the user-info Lua callback, the Lua pay
    /// callback is not disposed after it fires.
    /// </summary>
    private void onPayRespFormAndroidWechat(string json)
    {
        if (onPayCallback != null)
        {
            onPayCallback(json);
        }
        if (onPayCallbackForLua != null)
        {
            onPayCallbackForLua.Call(json);
        }
    }

    #region 获取openid，access_token


    /// <summary>
    /// 获取用户信息，并保存在本地的文件中
    /// </summary>
    public void GetWechatUserInfo(System.Action<bool, string> callback)
    {
        // Only the C# callback is replaced, so a Lua callback still pending from an earlier
        // request also fires. The coroutine runs on the manager because this class is not a
        // MonoBehaviour.
        onGetUserInfoCallback = callback;
        AndroidIOSMessageManager.getInstance().StartCoroutine(GetAccessToken_Form_Local());
    }



    public void GetWechatUserInfoForLua(LuaFunction func)
    {
        // Only the Lua callback is set here. Any C# callback already set is also called with the
        // result.
        onGetUserInfoCallbackForLua = func;
        AndroidIOSMessageManager.getInstance().StartCoroutine(GetAccessToken_Form_Local());
    }

    /// <summary>
    /// No cached file, or an empty one, means no cached tokens, so a fresh authorization starts and
    /// its result arrives later through onRespFormAndroidWechat. If the cached token passes the
    /// /sns/auth check, user info is fetched directly. Any other check result goes to the
    /// refresh-token path. A network error reports failure at once.
    /// </summary>
    IEnumerator GetAccessToken_Form_Local()
    {
        // The same path is written by SaveWechatData and deleted by UnregisterSDK.
        string localData = FileUtils.getString(FileUtils.getInstance().getWritablePath() + "/temp/" + fileName);
        JsonData jd = null;
        if (!string.IsNullOrEmpty(localData))
        {
            jd = JsonMapper.ToObject(localData);
        }

        if (jd != null)
        {
            // These three keys are the ones SaveWechatData writes.
            string access_token = jd["access_token"].ToString();
            string refresh_token = jd["refresh_token"].ToString();
            string openid = jd["openid"].ToString();
            string url = "https://api.weixin.qq.com/sns/auth?";
            url += "&access_token=" + access_token;
            url += "&openid=" + openid;
            using UnityWebRequest www = UnityWebRequest.Get(url);
            yield return www.SendWebRequest();
            if (string.IsNullOrEmpty(www.error))
            {
                JsonData jdAuth = JsonMapper.ToObject(www.downloadHandler.text);
                // errcode is compared as the string "0". Any other code, or a reply that LitJson
                // cannot index, does not reach GetUserInfo here.
                if (jdAuth != null && jdAuth["errcode"].ToString() == "0")
                {
                    AndroidIOSMessageManager.getInstance().StartCoroutine(GetUserInfo(access_token, openid));
                }
                else
                {
                    AndroidIOSMessageManager.getInstance().StartCoroutine(GetAccessToken_With_RefreshToken_Form_Local(refresh_token));
                }
            }
            else
            {
                Debuger.Log("网络错误 GetAccessToken_Form_Local:" + www.error);
                onGetUserInfo(false, "网络错误");
            }
        }
        else
        {
            GetAuth();
        }
    }

    /// <summary>
    /// A successful refresh overwrites the cached file with the new tokens and then fetches user
    /// info. A reply without access_token starts a fresh authorization through GetAuth instead of
    /// failing.
    /// </summary>
    IEnumerator GetAccessToken_With_RefreshToken_Form_Local(string _refresh_token)
    {
        string refresh_token = _refresh_token;
        string url = "https://api.weixin.qq.com/sns/oauth2/refresh_token?grant_type=refresh_token";
        url += "&appid=" + Singleton<AppSDKConfig>.Instance().WX_APP_ID;
        url += "&refresh_token=" + refresh_token;
        using UnityWebRequest www = UnityWebRequest.Get(url);
        yield return www.SendWebRequest();
        if (string.IsNullOrEmpty(www.error))
        {
            JsonData jd = JsonMapper.ToObject(www.downloadHandler.text);
            // JsonDataContainsKey is checked before indexing, so an error reply without the key
            // takes the else branch.
            if (jd != null && JsonDataContainsKey(jd, "access_token"))
            {
                string access_token = jd["access_token"].ToString();
                refresh_token = jd["refresh_token"].ToString();
                string openid = jd["openid"].ToString();
                SaveWechatData(access_token, refresh_token, openid);
                AndroidIOSMessageManager.getInstance().StartCoroutine(GetUserInfo(access_token, openid));
            }
            else
            {
                GetAuth();
            }
        }
        else
        {
            Debuger.Log("网络错误 GetAccessToken_With_RefreshToken_Form_Local:" + www.error);
            onGetUserInfo(false, "网络错误");
        }
    }

    /// <summary>
    /// 获取微信授权，返回的消息，在 AndroidMessageManager 中接收，这里就是获取code
    /// </summary>
    public void GetAuth()
    {
        // Nothing is returned here. Java answers later through onRespFormAndroidWechat with
        // actiontype 0, an errCode and, on success, a code.
        wechatUtil.CallStatic("GetAuth");
    }

    /// <summary>
    /// actiontype 0 with errCode 0 exchanges the code for tokens. actiontype 0 with any other
    /// errCode reports login failure. Any other actiontype goes to the share callbacks. Parse
    /// errors are logged and swallowed, so a malformed reply reaches no callback.
    /// </summary>
    public void onRespFormAndroidWechat(string json)
    {
        Debug.LogError("onRespFormAndroidWechat");
        //从UDP返回的结果
        try
        {
            JsonData jd = JsonMapper.ToObject(json);
            // Both fields are read as text and parsed as ints. For example,
            // {"actiontype":2,"errCode":0} falls to the share branch with the full JSON.
            int actiontype = int.Parse(jd["actiontype"].ToString());
            int errCode = int.Parse(jd["errCode"].ToString());

            if (actiontype == (int)ActionType.Get_Auth && errCode == 0)//微信授权成功
            {
                string code = jd["code"].ToString();
                AndroidIOSMessageManager.getInstance().StartCoroutine(GetAccessToken_Form_Wechat(code));
            }
            else if (actiontype == (int)ActionType.Get_Auth && errCode != 0)//微信授权失败
            {
                onGetUserInfo(false, "授权失败");
            }
            else
            {
                if (onShareCallback != null)
                {
                    onShareCallback(json);
                }
                if (onShareCallbackForLua != null)
                {
                    onShareCallbackForLua.Call(json);
                }
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError("error in onRespFormAndroidWechat  " + e.Message);
        }
    }

    /// <summary>
    /// A reply without access_token reports "code无效" and does not start another authorization,
    /// unlike the refresh path.
    /// </summary>
    IEnumerator GetAccessToken_Form_Wechat(string code)
    {
        string url = "https://api.weixin.qq.com/sns/oauth2/access_token?grant_type=authorization_code";
        url += "&appid=" + Singleton<AppSDKConfig>.Instance().WX_APP_ID;
        url += "&code=" + code;

        using UnityWebRequest www = UnityWebRequest.Get(url);
        yield return www.SendWebRequest();
        if (string.IsNullOrEmpty(www.error))
        {
            JsonData jd = JsonMapper.ToObject(www.downloadHandler.text);
            if (jd != null && JsonDataContainsKey(jd, "access_token"))
            {
                string access_token = jd["access_token"].ToString();
                string refresh_token = jd["refresh_token"].ToString();
                string openid = jd["openid"].ToString();
                // The new tokens are saved before user info is requested, so a later login can
                // start from the cache.
                SaveWechatData(access_token, refresh_token, openid);
                AndroidIOSMessageManager.getInstance().StartCoroutine(GetUserInfo(access_token, openid));
            }
            else
            {
                onGetUserInfo(false, "code无效");
            }
        }
        else
        {
            Debuger.Log("网络错误 GetAccessToken_Form_Wechat:" + www.error);
            onGetUserInfo(false, "网络错误");
        }
    }

    /// <summary>
    /// Success is judged only by an "openid" key. The callbacks then get the full response text,
    /// not the parsed object.
    /// </summary>
    IEnumerator GetUserInfo(string access_token, string openid)
    {
        string url = "https://api.weixin.qq.com/sns/userinfo?";
        url += "&access_token=" + access_token;
        url += "&openid=" + openid;
        using UnityWebRequest www = UnityWebRequest.Get(url);
        yield return www.SendWebRequest();
        if (string.IsNullOrEmpty(www.error))
        {
            JsonData jd = JsonMapper.ToObject(www.downloadHandler.text);
            if (jd != null && JsonDataContainsKey(jd, "openid"))
            {
                onGetUserInfo(true, www.downloadHandler.text);
            }
            else
            {
                onGetUserInfo(false, "无效的openid");
            }
        }
        else
        {
            Debuger.Log("网络错误 GetUserInfo:" + www.error);
            onGetUserInfo(false, "网络错误");
        }
    }

    /// <summary>
    /// 客户端保存的微信返回数据，access_token refresh_token openid
    /// </summary>
    /// <param name="access_token"></param>
    /// <param name="refresh_token"></param>
    /// <param name="openid"></param>
    public void SaveWechatData(string access_token, string refresh_token, string openid)
    {
        // Writes a three-key object that replaces any earlier file content.
        // GetAccessToken_Form_Local reads back exactly these keys.
        JsonData jd = new JsonData();
        jd["access_token"] = access_token;
        jd["refresh_token"] = refresh_token;
        jd["openid"] = openid;
        string saveData = jd.ToJson();
        FileUtils.writeString(FileUtils.getInstance().getWritablePath() + "/temp/" + fileName, saveData);
    }

    //回调 string ：返回用户信息json
    void onGetUserInfo(bool result, string str)
    {
        // Every end of the login chain, success or failure, passes through here.
        if (onGetUserInfoCallback != null)
        {
            onGetUserInfoCallback(result, str);
        }
        if (onGetUserInfoCallbackForLua != null)
        {
            onGetUserInfoCallbackForLua.Call(result, str);
            // The Lua function is released after one call, so each Lua login needs a new
            // GetWechatUserInfoForLua call.
            onGetUserInfoCallbackForLua.Dispose();
            onGetUserInfoCallbackForLua = null;
        }
    }
    #endregion

    #region 支付相关
    /// <summary>
    /// 支付
    /// </summary>
    /// <param name="partnerId">商户名称</param>
    /// <param name="prepayId">订单编号</param>
    /// <param name="nonceStr">随机串，防重发</param>
    /// <param name="sign">签名</param>
    /// <param name="timeStamp">时间搓</param>
    /// <param name="extData">扩展信息</param>
    public void ToPay(string partnerId, string prepayId, string nonceStr, string sign, string timeStamp, string extData)
    {
        // The result comes back asynchronously through onPayRespFormAndroidWechat, not from this
        // call.
        wechatUtil.CallStatic("ToPay", partnerId, prepayId, nonceStr, sign, timeStamp, extData);
    }
    public void ToPayForLua(string partnerId, string prepayId, string nonceStr, string sign, string timeStamp, string extData, LuaFunction func)
    {
        // The previous Lua function is disposed before it is overwritten. Passing null for func
        // leaves no Lua pay callback.
        if (onPayCallbackForLua != null)
        {
            onPayCallbackForLua.Dispose();
            onPayCallbackForLua = null;
        }

        onPayCallbackForLua = func;
        ToPay(partnerId, prepayId, nonceStr, sign, timeStamp, extData);
    }
    #endregion


    #region 分享相关


    /// <summary>
    /// 设置分享后的回调事件
    /// </summary>
    /// <param name="callback">收到分享应答后的回调事件</param>
    public void SetShareCallback(System.Action<string> callback)
    {
        // Only the C# share callback changes. A Lua share callback set separately keeps firing as
        // well.
        onShareCallback = callback;
    }
    /// <summary>
    /// actiontype takes the ActionType values 1–7; 0 is the login request.
    /// </summary>
    public void SendShareInfo(int actiontype, int target, string jsonInfo)
    {
        // target is passed through unchanged. jsonInfo holds the per-kind fields built by the
        // Send* helpers below.
        wechatUtil.CallStatic("SendShareInfo", actiontype, target, jsonInfo);
    }



    public void SetShareCallbackForLua(LuaFunction func)
    {
        // Same release-then-replace order as ToPayForLua.
        if (onShareCallbackForLua != null)
        {
            onShareCallbackForLua.Dispose();
            onShareCallbackForLua = null;
        }

        onShareCallbackForLua = func;
    }

    /// <summary>
    /// 分享文本
    /// </summary>
    /// <param name="targetScene">0微聊 1朋友圈</param>
    /// <param name="text">分享的文本</param>
    public void SendText(int targetScene, string text)
    {
        // Sends {"text": text} with action Share_Text.
        JsonData jd = new JsonData();
        jd["text"] = text;
        string str = jd.ToJson();
        SendShareInfo((int)ActionType.Share_Text, targetScene, str);
    }

    /// <summary>
    /// 分享图片
    /// </summary>
    /// <param name="targetScene">0微聊 1朋友圈</param>
    /// <param name="imgPath">分享的图片绝对路径 imgPath 最大10Mb</param>
    /// <param name="thumbPath">微信缩略图的绝对路径 thumbPath（小于32Kb）</param>
    /// <param name="description">(可为空)</param>
    public void SendImage(int targetScene, string imgPath, string thumbPath, string description)
    {
        // The optional fields are left out when null or empty, so Java sees no key rather than an
        // empty string. For example, SendImage(1, "/a.png", "", null) sends {"imgPath":"/a.png"}.
        JsonData jd = new JsonData();
        jd["imgPath"] = imgPath;
        if (!string.IsNullOrEmpty(thumbPath))
        {
            jd["thumbPath"] = thumbPath;
        }
        if (!string.IsNullOrEmpty(description))
        {
            jd["description"] = description;
        }
        string str = jd.ToJson();
        SendShareInfo((int)ActionType.Share_Image, targetScene, str);
    }

    /// <summary>
    /// 分享视频
    /// </summary>
    /// <param name="targetScene">0微聊 1朋友圈</param>
    /// <param name="videoUrl">分享的视频链接</param>
    /// <param name="thumbPath">微信缩略图的绝对路径 thumbPath（小于32Kb）</param>
    /// <param name="title">分享视频标题(可为空)</param>
    /// <param name="description">分享视频描述(可为空)</param>
    public void SendVideo(int targetScene, string videoUrl, string thumbPath, string title, string description)
    {
        JsonData jd = new JsonData();
        // The required link is always written. thumbPath, title and description follow the same
        // omit-if-empty rule as in SendImage.
        jd["videoUrl"] = videoUrl;
        if (!string.IsNullOrEmpty(thumbPath))
        {
            jd["thumbPath"] = thumbPath;
        }
        if (!string.IsNullOrEmpty(title))
        {
            jd["title"] = title;
        }
        if (!string.IsNullOrEmpty(description))
        {
            jd["description"] = description;
        }
        string str = jd.ToJson();
        SendShareInfo((int)ActionType.Share_Video, targetScene, str);
    }

    /// <summary>
    /// 分享音乐链接
    /// </summary>
    /// <param name="targetScene">0微聊 1朋友圈</param>
    /// <param name="musicUrl">分享的音乐链接</param>
    /// <param name="thumbPath">微信缩略图的绝对路径 thumbPath（小于32Kb）</param>
    /// <param name="title">分享音乐标题(可为空)</param>
    /// <param name="description">分享音乐描述(可为空)></param>
    public void SendMusic(int targetScene, string musicUrl, string thumbPath, string title, string description)
    {
        JsonData jd = new JsonData();
        // Same layout as SendVideo, with musicUrl as the required key.
        jd["musicUrl"] = musicUrl;
        if (!string.IsNullOrEmpty(thumbPath))
        {
            jd["thumbPath"] = thumbPath;
        }
        if (!string.IsNullOrEmpty(title))
        {
            jd["title"] = title;
        }
        if (!string.IsNullOrEmpty(description))
        {
            jd["description"] = description;
        }
        string str = jd.ToJson();
        SendShareInfo((int)ActionType.Share_Music, targetScene, str);
    }
    /// <summary>
    /// 分享表情
    /// </summary>
    /// <param name="targetScene">0微聊 1朋友圈</param>
    /// <param name="emojiPath">分享的表情绝对路径（不大于10M）</param>
    /// <param name="thumbPath">分享的表情预览绝对路径 thumbPath（小于32Kb）</param>
    /// <param name="title">分享表情的标题(可为空)</param>
    /// <param name="description">分享表情的描述(可为空)></param>
    public void SendEmoji(int targetScene, string emojiPath, string thumbPath, string title, string description)
    {

        JsonData jd = new JsonData();
        // Same layout, with emojiPath as the required key.
        jd["emojiPath"] = emojiPath;
        if (!string.IsNullOrEmpty(thumbPath))
        {
            jd["thumbPath"] = thumbPath;
        }
        if (!string.IsNullOrEmpty(title))
        {
            jd["title"] = title;
        }
        if (!string.IsNullOrEmpty(description))
        {
            jd["description"] = description;
        }
        string str = jd.ToJson();
        SendShareInfo((int)ActionType.Share_Emoji, targetScene, str);
    }

    /// <summary>
    /// 分享Webpage链接
    /// </summary>
    /// <param name="targetScene">0微聊 1朋友圈</param>
    /// <param name="webpageUrl">分享Webpage的url</param>
    /// <param name="thumbPath">分享Webpage的预览绝对路径thumbPath（小于32Kb）</param>
    /// <param name="title">分享Webpage标题(可为空)</param>
    /// <param name="description">分享Webpage的描述(可为空)></param>
    public void SendWebpage(int targetScene, string webpageUrl, string thumbPath, string title, string description)
    {
        JsonData jd = new JsonData();
        // Same layout, with webpageUrl as the required key.
        jd["webpageUrl"] = webpageUrl;
        if (!string.IsNullOrEmpty(thumbPath))
        {
            jd["thumbPath"] = thumbPath;
        }
        if (!string.IsNullOrEmpty(title))
        {
            jd["title"] = title;
        }
        if (!string.IsNullOrEmpty(description))
        {
            jd["description"] = description;
        }
        string str = jd.ToJson();
        SendShareInfo((int)ActionType.Share_WebPage, targetScene, str);
    }
    /// <summary>
    /// 分享文件
    /// </summary>
    /// <param name="targetScene">0微聊 1朋友圈</param>
    /// <param name="filePath">分享文件本地绝对路径（不大于10M）</param>
    /// <param name="thumbPath">分享文件的预览绝对路径thumbPath（小于32Kb）</param>
    /// <param name="title">分享的文件标题(可为空)</param>
    /// <param name="description">分享的文件描述(可为空)></param>
    public void SendFile(int targetScene, string filePath, string thumbPath, string title, string description)
    {
        JsonData jd = new JsonData();
        // Same layout, with filePath as the required key.
        jd["filePath"] = filePath;
        if (!string.IsNullOrEmpty(thumbPath))
        {
            jd["thumbPath"] = thumbPath;
        }
        if (!string.IsNullOrEmpty(title))
        {
            jd["title"] = title;
        }
        if (!string.IsNullOrEmpty(description))
        {
            jd["description"] = description;
        }
        string str = jd.ToJson();
        SendShareInfo((int)ActionType.Share_File, targetScene, str);
    }
    #endregion


    /// <summary>
    /// 注销Unity的SDK
    /// </summary>
    public void UnregisterSDK()
    {
        // After the Java unregister call the cached token file is deleted, so the next user-info
        // request goes straight to GetAuth.
        wechatUtil.CallStatic("UnregisterApp");
        string filePath = FileUtils.getInstance().getWritablePath() + "/temp/" + fileName;
        if (File.Exists(filePath))
        {
            File.Delete(filePath);
        }
    }

    //jd 是否有key ,json包这么坑  解析error不会直接catch 得到，结果有问题
    bool JsonDataContainsKey(JsonData jd, string key)
    {
        // Returns false for null and for any non-object JSON such as an array or number. For
        // example, data parsed from "[1]" fails IsObject. Key lookup goes through the IDictionary
        // view instead of the indexer.
        bool flag = false;
        if (jd == null)
            return flag;
        if (!jd.IsObject)
            return flag;
        var d = (jd as System.Collections.IDictionary);
        if (d == null)
            return flag;

        if (d.Contains(key))
        {
            flag = true;
        }
        return flag;
    }
}
