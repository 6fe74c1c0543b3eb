// Stand-in for the WeChat API at https://api.weixin.qq.com (a sign-in service, not rebuilt): an
// HTTP server on a free loopback port, its state in memory, with the four sns calls the game makes.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using LitJson;

namespace Wechat
{
    public static class WechatApiServer
    {
        private class Grant
        {
            public string appId, user, openId;
        }

        private static readonly object gate = new object();
        private static readonly Dictionary<string, Grant> codes = new Dictionary<string, Grant>();
        private static readonly Dictionary<string, Grant> accessTokens = new Dictionary<string, Grant>();
        private static readonly Dictionary<string, Grant> refreshTokens = new Dictionary<string, Grant>();
        private static HttpListener listener;

        /// <summary>Starts the server and returns its address, http://127.0.0.1:port.</summary>
        public static string Start()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = "http://127.0.0.1:" + port;
            listener = new HttpListener();
            listener.Prefixes.Add(url + "/");
            listener.Start();
            HttpListener serving = listener;
            Task.Run(() => Serve(serving));
            return url;
        }

        public static void Stop()
        {
            listener?.Close();
            listener = null;
        }

        /// <summary>What the WeChat app gets when the user agrees: a code for that user and app.</summary>
        public static string IssueCode(string appId, string user)
        {
            lock (gate)
            {
                string code = NewToken();
                codes[code] = new Grant { appId = appId, user = user, openId = "o" + appId + "_" + user };
                return code;
            }
        }

        private static string NewToken()
        {
            return Guid.NewGuid().ToString("N");
        }

        private static async Task Serve(HttpListener serving)
        {
            while (serving.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await serving.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                byte[] body = Encoding.UTF8.GetBytes(Answer(context.Request.Url.AbsolutePath, context.Request.Url.Query));
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>Reads "?a=1&b=2" and "?&a=1" alike.</summary>
        private static Dictionary<string, string> Query(string query)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string part in query.TrimStart('?').Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = part.IndexOf('=');
                if (eq > 0)
                {
                    values[part.Substring(0, eq)] = Uri.UnescapeDataString(part.Substring(eq + 1));
                }
            }
            return values;
        }

        private static string Error(int code, string message)
        {
            JsonData json = new JsonData();
            json["errcode"] = code;
            json["errmsg"] = message;
            return json.ToJson();
        }

        private static string Tokens(Grant grant)
        {
            string access = NewToken(), refresh = NewToken();
            accessTokens[access] = grant;
            refreshTokens[refresh] = grant;
            JsonData json = new JsonData();
            json["access_token"] = access;
            // The expires_in of 7200 seconds is only reported: nothing in this stub ever expires
            // an access or refresh token, while the WeChat API rejects an access token once that
            // time has passed and a refresh token after its own longer lifetime.
            json["expires_in"] = 7200;
            json["refresh_token"] = refresh;
            json["openid"] = grant.openId;
            json["scope"] = "snsapi_userinfo";
            return json.ToJson();
        }

        private static string Answer(string path, string query)
        {
            Dictionary<string, string> q = Query(query);
            q.TryGetValue("appid", out string appId);
            q.TryGetValue("openid", out string openId);
            Grant grant;
            lock (gate)
            {
                switch (path)
                {
                    case "/sns/oauth2/access_token":
                        // Only the code and appid are checked here: the secret and grant_type that
                        // the WeChat API requires on this call are never read, so a wrong secret
                        // still gets tokens. An unused code also stays valid indefinitely in this
                        // stub, while WeChat's codes lapse after a few minutes.
                        if (q.TryGetValue("code", out string code) && codes.Remove(code, out grant) && grant.appId == appId)
                        {
                            return Tokens(grant);
                        }
                        return Error(40029, "invalid code");
                    case "/sns/oauth2/refresh_token":
                        if (q.TryGetValue("refresh_token", out string refresh) && refreshTokens.TryGetValue(refresh, out grant)
                            && grant.appId == appId)
                        {
                            refreshTokens.Remove(refresh);
                            return Tokens(grant);
                        }
                        return Error(40030, "invalid refresh_token");
                    case "/sns/auth":
                        if (q.TryGetValue("access_token", out string access) && accessTokens.TryGetValue(access, out grant)
                            && grant.openId == openId)
                        {
                            return Error(0, "ok");
                        }
                        return Error(40001, "invalid credential, access_token is invalid or not latest");
                    case "/sns/userinfo":
                        if (q.TryGetValue("access_token", out access) && accessTokens.TryGetValue(access, out grant)
                            && grant.openId == openId)
                        {
                            JsonData json = new JsonData();
                            json["openid"] = grant.openId;
                            json["nickname"] = grant.user;
                            json["sex"] = 0;
                            json["province"] = "";
                            json["city"] = "";
                            json["country"] = "";
                            json["headimgurl"] = "";
                            json["privilege"] = new JsonData();
                            json["privilege"].SetJsonType(JsonType.Array);
                            json["unionid"] = "u" + grant.user;
                            return json.ToJson();
                        }
                        return Error(40001, "invalid credential, access_token is invalid or not latest");
                    default:
                        return Error(-1, "system error");
                }
            }
        }
    }
}
