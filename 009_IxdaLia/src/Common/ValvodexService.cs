// Stands in for the account service client (sign-in, profile, captcha image). Sign-in is a plain
// stand-in: it hands out a uid made from the account name and a new token "uid:random:name", which
// the notes server stand-in (stubs/IdeaPillsServer) takes as that account, and keeps them through
// ValvodexTokenHelper.
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using IxdaLia.Framework.Network;
using IxdaLia.Infrastructure;
using Newtonsoft.Json;

namespace IxdaLia.Common
{
    public class ValvodexService
    {
        public static string DeviceId
        {
            get { return Utils.GetDeviceID(); }
        }

        /// <summary>
        /// The signed-in account's name as saved with its token; empty when none is saved.
        /// </summary>
        public static string GetValvodexAccountValue()
        {
            string account;
            new ValvodexTokenHelper().ReadValvodexTokenSetting().TryGetValue(ValvodexTokenHelper.UserName, out account);
            return account ?? string.Empty;
        }

        /// <summary>
        /// Signs out: clears the token and uid in memory and deletes the saved ones.
        /// </summary>
        public static void ClearupValvodexCacheAndConfig()
        {
            SFNetworkAgent.Ins.Token = string.Empty;
            SFNetworkAgent.Ins.Uid = string.Empty;
            new ValvodexTokenHelper().DeleteValvodexTokenSetting();
        }

        /// <summary>
        /// Signs the account in and saves its token; returns "true" when signed in.
        /// </summary>
        public string LoginValvodex(string username, string password, string verificationCode)
        {
            byte[] hash;
            using (var md5 = MD5.Create())
            {
                hash = md5.ComputeHash(Encoding.UTF8.GetBytes(username));
            }
            // The notes cloud reads the uid as a number.
            SFNetworkAgent.Ins.Uid = (BitConverter.ToInt64(hash, 0) & long.MaxValue).ToString();
            SFNetworkAgent.Ins.Token = SFNetworkAgent.Ins.Uid + ":" + Guid.NewGuid().ToString("N") + ":" + username;
            new ValvodexTokenHelper().SaveValvodexTokenSetting(new Dictionary<string, string>
            {
                { ValvodexTokenHelper.TokenField, SFNetworkAgent.Ins.Token },
                { ValvodexTokenHelper.UidFiled, SFNetworkAgent.Ins.Uid },
                { ValvodexTokenHelper.UserName, username },
            });
            return "true";
        }

        public byte[] GetVerificationCodeIamge(string url)
        {
            using (var client = new WebClient())
            {
                return client.DownloadData(url);
            }
        }

        /// <summary>
        /// The signed-in account's profile as JSON (uid, nick_name); empty when signed out.
        /// </summary>
        public string GetValvodexUserImage()
        {
            if (string.IsNullOrEmpty(SFNetworkAgent.Ins.Token))
            {
                return string.Empty;
            }
            return JsonConvert.SerializeObject(new { uid = SFNetworkAgent.Ins.Uid, nick_name = GetValvodexAccountValue() });
        }
    }
}
