namespace Game
{
    /// <summary>
    /// The app's SDK settings.
    /// </summary>
    public class AppSDKConfig : Core.Singleton<AppSDKConfig>
    {
        /// <summary>
        /// The WeChat App Id that WechatBridge hands to the plugin and the WeChat API.
        /// </summary>
        public string WX_APP_ID = "wx0000000000000000";
    }
}
