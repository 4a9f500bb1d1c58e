/*
 * Holds the client IDs and callback URLs for WeChat, Weibo and QQ sign-in as compile-time
 * constants. LoginBaseWindow sends the client IDs with each ticket request, and the Weibo and
 * WeChat URLs match the callback prefixes it watches for.
 */
using IxdaLia.Common;
using IxdaLia.Framework.Network;
using IxdaLia.Infrastructure.ConfigSettings;
using IxdaLia.UICommon;
using Newtonsoft.Json;
using System.Windows;

namespace IxdaLia.SettingView.ValvodexView.AlvemexOtherLogin
{
    public class CommonField
    {
        /// <summary>
        /// 微信
        /// </summary>
        public const string ClientWechatID = "YOUR_WECHAT_APP_ID";

        /// <summary>
        /// 微博
        /// </summary>
        public const string ClientWeiboID = "YOUR_WEIBO_APP_KEY";

        /// <summary>
        /// qq
        /// </summary>
        public const string ClientQQID = "YOUR_QQ_APP_ID";

        /// <summary>
        /// 微博
        /// </summary>
        public const string WeiboRedirectURL = "https://account.vendor.example/v2/oauth/callback/weibo";

        /// <summary>
        /// 微信
        /// </summary>
        public const string WechatRedirectURL = "https://account.vendor.example/v2/oauth/callback/wechat";

        /// <summary>
        /// qq
        /// </summary>
        public const string QQRedirectURL = "https://account.vendor.example/v2/oauth/callback/qq";
    }
}
