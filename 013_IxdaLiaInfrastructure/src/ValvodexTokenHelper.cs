/*
 * Handles the stored login token. It moves a legacy IdeaPillToken.xml from the roaming AppData
 * "Oskar" folder into ConfigHelper's IdeaPill section, encrypting the token on the way. Saving
 * runs the "token" entry through AES.AESEncrypt before ConfigHelper.SaveValvodexConfig, and
 * reading runs it through AES.AESDecrypt after ConfigHelper.ReadValvodexConfig. Errors are logged
 * or swallowed rather than thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using IxdaLia.Infrastructure.ConfigSettings;
using IxdaLia.Infrastructure.EncryptUtils;

namespace IxdaLia.Infrastructure
{
    public class ValvodexTokenHelper
    {
        private readonly string savePath;
        public const string TokenField = "token";
        public const string UidFiled = "uid";
        public const string IsIdeaPillChecked = "IsIdeaPillChecked";
        public const string UserName = "username";

        public ValvodexTokenHelper()
        {
            // If the "Oskar" folder is missing, savePath stays null and no migration is tried.
            String basePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Oskar";
            if (!System.IO.Directory.Exists(basePath))
            {
                return;
            }
            savePath = basePath + "\\IdeaPillToken.xml";
            try
            {
                // The migration runs on every construction and succeeds at most once, because the
                // legacy file is deleted after a successful move. Its errors are ignored, so
                // creating the helper does not fail because of a bad legacy file.
                HandleCompatibility();
            }
            catch (Exception e)
            {
                ;
            }
        }

        public void SaveValvodexTokenSetting(Dictionary<string, string> dic)
        {
            try
            {
                string _token = string.Empty;
                // If "token" is absent, _token becomes null and is still passed to AESEncrypt. The
                // assignment below writes into the caller's own dictionary, so afterwards that
                // dictionary holds the encrypted value.
                dic.TryGetValue(ValvodexTokenHelper.TokenField, out _token);
                string _encryStr = AES.AESEncrypt(_token);
                dic[ValvodexTokenHelper.TokenField] = _encryStr;
                ConfigHelper.SaveValvodexConfig(dic);
            }
            catch (Exception ex)
            {
                Log.Message(string.Format("---ValvodexConfig Save failed-The Exception raised is:{0}---", ex.Message));
            }
        }

        public bool DeleteValvodexTokenSetting()
        {
            try
            {
                // Failures are only logged, and the method returns true either way.
                ConfigHelper.DeleteValvodexConfig();
            }
            catch (Exception ex)
            {
                Log.Message(string.Format("---ValvodexConfig Save failed - The Exception raised is:{0}---", ex.Message));
            }
            return true;
        }

        public Dictionary<string, string> ReadValvodexTokenSetting()
        {
            // This read is outside the try, so errors loading the file reach the caller. A
            // decryption failure is caught, and the token is then returned still encrypted.
            Dictionary<string, string> ret = ConfigHelper.ReadValvodexConfig();
            //读取解密
            try
            {
                string val = string.Empty;
                ret.TryGetValue(ValvodexTokenHelper.TokenField, out val);
                string _des = AES.AESDecrypt(val);
                ret[ValvodexTokenHelper.TokenField] = _des;

                return ret;
            }
            catch (Exception ex)
            {
                Log.Message(string.Format("---ValvodexConfig Read failed - The Exception raised is:{0}---", ex.Message));
            }
            return ret;
        }


        private void HandleCompatibility()
        {
            if (!System.IO.File.Exists(savePath))
            {
                return;
            }

            Dictionary<string, string>  dic = ReadTokenSettingHelper();
            //处理加密
            string token = string.Empty;
            // A legacy file without a token is left in place, and nothing is moved.
            if (!dic.TryGetValue(ValvodexTokenHelper.TokenField, out token))
            {
                return;
            }
            string _plainText = AES.AESEncrypt(token);
            dic[ValvodexTokenHelper.TokenField] = _plainText;
            // Replaces the whole IdeaPill section with the legacy contents. The delete runs only
            // if the save succeeds, so a failed save leaves the old file in place for the next
            // construction to try again.
            ConfigHelper.SaveValvodexConfig(dic);
            System.IO.File.Delete(savePath);
        }

        private Dictionary<string, string> ReadTokenSettingHelper()
        {
            try
            {
                Dictionary<string, string> ret = new Dictionary<string, string>();
                XmlDocument doc = new XmlDocument();
                // With a null resolver, external DTDs and entities referenced by the file are not
                // fetched.
                doc.XmlResolver = null;
                doc.Load(savePath);
                // Each direct child of the root becomes one pair of name and inner text. A
                // repeated name throws, and the catch below then returns null.
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    string val = node.InnerText;
                    ret.Add(node.Name, val);
                }
                return ret;
            }
            catch (Exception e)
            {
                return null;
            }
        }
    }
}
