// Stand-in for Unity's UnityWebRequest (part of the engine, not rebuilt): a real HTTP GET. The
// setting WECHAT_API_URL maps https://api.weixin.qq.com to the WeChat API stand-in on this
// machine; unset, such a request fails as a host that can't be reached, so no run leaves it.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        private const string WechatApiHost = "https://api.weixin.qq.com";
        private static readonly HttpClient client = new HttpClient();
        private readonly string url;

        public string error { get; private set; }
        public DownloadHandler downloadHandler { get; } = new DownloadHandler();

        private UnityWebRequest(string url)
        {
            this.url = url;
        }

        public static UnityWebRequest Get(string uri)
        {
            return new UnityWebRequest(uri);
        }

        public AsyncOperation SendWebRequest()
        {
            return new AsyncOperation { task = Task.Run(Send) };
        }

        /// <summary>Releases the downloaded text, as the engine frees the request's buffers.</summary>
        public void Dispose()
        {
            downloadHandler.text = null;
        }

        private async Task Send()
        {
            string target = url;
            if (url.StartsWith(WechatApiHost))
            {
                string mapped = Environment.GetEnvironmentVariable("WECHAT_API_URL");
                if (string.IsNullOrEmpty(mapped))
                {
                    error = "Cannot resolve destination host";
                    return;
                }
                target = mapped.TrimEnd('/') + url.Substring(WechatApiHost.Length);
            }
            try
            {
                using HttpResponseMessage response = await client.GetAsync(target);
                downloadHandler.text = await response.Content.ReadAsStringAsync();
                if (!response.IsSuccessStatusCode)
                {
                    error = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }
    }

    public class DownloadHandler
    {
        public string text { get; internal set; }
    }
}
