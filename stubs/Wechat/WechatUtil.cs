// Stand-in for the Java plugin com.u3d.plugins.WechatUtil with the WeChat app on the device (a
// device and a sign-in service, not rebuilt). It answers through
// GameObject.Find(objectName).SendMessage(method, json), as UnitySendMessage would. WeChat Pay is a
// billing service: it answers unpaid, unless a test's own call sets paid.
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace com.u3d.plugins
{
    public static class WechatUtil
    {
        private static string appId, objectName, onResp, onPayResp;

        /// <summary>Each call the plugin got, as "Name arg1 arg2 …".</summary>
        public static readonly List<string> calls = new List<string>();

        /// <summary>Set by a test: the user declines the authorization.</summary>
        public static bool userDeclines;

        /// <summary>Set by a test's own call only: the payment goes through.</summary>
        public static bool paid;

        /// <summary>The app's signed-in user: the setting WECHAT_USER, else "player".</summary>
        private static string User => Environment.GetEnvironmentVariable("WECHAT_USER") ?? "player";

        private static void Note(string name, params object[] args)
        {
            calls.Add(name + (args.Length > 0 ? " " + string.Join(" ", args) : ""));
            Debug.Log("WechatUtil." + calls[calls.Count - 1]);
        }

        private static void Answer(string method, JsonData json)
        {
            GameObject.Find(objectName).SendMessage(method, json.ToJson());
        }

        public static void InitSDK(string wechatAppId, string messageObject, string respMethod, string reqMethod,
            string payRespMethod)
        {
            Note("InitSDK", wechatAppId, messageObject, respMethod, reqMethod, payRespMethod);
            appId = wechatAppId;
            objectName = messageObject;
            onResp = respMethod;
            onPayResp = payRespMethod;
        }

        public static void OpenWechat()
        {
            Note("OpenWechat");
        }

        public static bool IsSuportTimeline()
        {
            return true;
        }

        public static bool IsWXAppInstalled()
        {
            return true;
        }

        public static bool IsSuportPay()
        {
            return true;
        }

        /// <summary>The signed-in user agrees (a code from the WeChat API) or declines (-4).</summary>
        public static void GetAuth()
        {
            Note("GetAuth");
            JsonData json = new JsonData();
            json["actiontype"] = 0;
            if (userDeclines)
            {
                json["errCode"] = -4;
            }
            else
            {
                json["errCode"] = 0;
                json["code"] = Wechat.WechatApiServer.IssueCode(appId, User);
            }
            Answer(onResp, json);
        }

        public static void SendShareInfo(int actiontype, int target, string jsonInfo)
        {
            Note("SendShareInfo", actiontype, target, jsonInfo);
            JsonData json = new JsonData();
            json["actiontype"] = actiontype;
            json["errCode"] = 0;
            Answer(onResp, json);
        }

        public static void ToPay(string partnerId, string prepayId, string nonceStr, string sign, string timeStamp,
            string extData)
        {
            Note("ToPay", partnerId, prepayId, nonceStr, sign, timeStamp, extData);
            JsonData json = new JsonData();
            json["errCode"] = paid ? 0 : -2;
            json["prepayId"] = prepayId;
            json["extData"] = extData;
            Answer(onPayResp, json);
        }

        public static void UnregisterApp()
        {
            Note("UnregisterApp");
        }
    }
}
