/*
 * Stores string key/value settings in an XML file in the application data directory. Each public
 * static call builds a fresh instance, which loads the file or creates it with an empty root
 * element. Settings are "add" elements with key and value attributes, grouped under a named
 * section node below the root. Writes save the whole document immediately, and Dispose only
 * records that it ran.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using IxdaLia.Infrastructure;

namespace IxdaLia.Communicator.Common
{
    public class SFAppSettings : IDisposable
    {
        #region private vars
        private XmlDocument xdoc;
        private XmlNode _usersettings;
        private string configfile;
        private string configdir;
        /// <summary>
        /// Creates the directory if needed and writes a file holding only the rootName element when
        /// none exists, so later lookups always have a root.
        /// </summary>
        private SFAppSettings(
            string configureFileName
            , string configureDirectory
            , string rootName
            )
        {
            try
            {
                configfile = configureFileName;
                configdir = configureDirectory; 
                if (!Directory.Exists(configdir))
                {
                    var di = Directory.CreateDirectory(configdir);
                }
                configfile = Path.Combine(
                    configdir
                    , configfile
                );
                bool hasConfig = File.Exists(configfile);
                xdoc = new XmlDocument();
                // With no resolver, loading does not fetch any external resource the XML refers
                // to.
                xdoc.XmlResolver = null;
                if (hasConfig)
                {
                    xdoc.Load(configfile);
                }
                else
                {
                    xdoc.AppendChild(xdoc.CreateElement(rootName));
                    xdoc.Save(configfile);
                }
                // Uses the document's first child node as the settings root; in a newly created
                // file this is the rootName element.
                _usersettings = xdoc.ChildNodes[0];
            }
            catch (Exception e)
            {
                throw;
            }
        }
        /// <summary>
        /// Finds or creates the section, updates the first matching key, otherwise appends a new
        /// add element, then saves; any exception is caught and discarded.
        /// </summary>
        private void updateUserSetting(string nodeName,string key, string value)
        {
            try
            {
                bool needCreate = true;
                XmlNode valueNode = _getNodeByName(_usersettings,nodeName);
                if (valueNode == null)
                {
                    XmlElement et = xdoc.CreateElement(nodeName);
                    _usersettings.AppendChild(et);
                    valueNode = et;
                }
                foreach (XmlElement r in valueNode.ChildNodes)
                {
                    if (r.GetAttribute("key").Equals(key))
                    {
                        r.SetAttribute("value",value);
                        needCreate = false;
                        break;
                    }
                }
                if (needCreate)
                {
                    XmlElement xelKey = xdoc.CreateElement("add");
                    xelKey.SetAttribute("key",key);
                    xelKey.SetAttribute("value", value);
                    valueNode.AppendChild(xelKey);
                }
                
                xdoc.Save(configfile);
            }
            catch (Exception e)
            { 
            }
        }
        /// <summary>
        /// Returns the NONE value as a string when the section or key is absent. The loop does not
        /// break, so the last match wins: keys "a"=1 then "a"=2 return "2".
        /// </summary>
        private string getUserSettingByKey(string nodeName, string key)
        {
            string rt = SFAppSettingValues.NONE.ToString();
            try
            {
                var valueNode = _getNodeByName(_usersettings, nodeName);
                if (valueNode != null)
                {
                    foreach (XmlElement r in valueNode.ChildNodes)
                    {
                        if (r.GetAttribute("key").Equals(key))
                        {
                            rt = r.GetAttribute("value");
                        }
                    }
                }
                
            }
            catch (Exception e)
            {
                throw;
            }
            return rt;
        }
        /// <summary>
        /// A missing section throws inside the try and yields an empty dictionary; a duplicate key
        /// stops Add and leaves only the entries read before it.
        /// </summary>
        private Dictionary<string,string> getAllSettings(string nodeName)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            try
            {
                XmlNodeList list = _getNodeByName(_usersettings, nodeName).ChildNodes;
                foreach (XmlNode node in list)
                {
                    XmlElement element = (XmlElement)node;
                    dict.Add(element.GetAttribute("key"), element.GetAttribute("value"));
                }
            }
            catch (Exception e)
            {
            }
            return dict;
        }
        /// <summary>
        /// 在root下一层，根据名字查找子节点
        /// </summary>
        /// <param name="root"></param>
        /// <param name="nodeName"></param>
        /// <returns></returns>
        private XmlNode _getNodeByName(XmlNode root,string nodeName)
        {
            // A null name means the root itself; otherwise the first direct child whose Name
            // matches exactly, case-sensitive, or null.
            if (nodeName == null)
            {
                return root;
            }
            XmlNode node = null;
            foreach (XmlNode n in root)
            {
                if (n.Name.Equals(nodeName))
                {
                    node = n;
                    break;
                }
            }
            return node;
        }
        #endregion

        /// <summary>
        /// 将通用设置写入配置
        /// </summary>
        public static void UpdateGeneralSetting(string key, string value)
        {
            // Each call reloads the file from disk, with the same file, directory and root name as
            // GetGeneralSettingByKey.
            using (SFAppSettings configs = new SFAppSettings(
                "generalConfig.xml"
                , Utils.GetDataDir("IxdaLia")
                , "generalconfig"
                )
            )
            {
                configs.updateUserSetting("appSetting", key, value);
            }
        }
        /// <summary>
        /// 读取配置的通用设置
        /// </summary>
        /// <returns></returns>
        public static string GetGeneralSettingByKey(string key)
        {
            using (SFAppSettings configs = new SFAppSettings(
                "generalConfig.xml"
                , Utils.GetDataDir("IxdaLia")
                , "generalconfig"
                )
            )
            {
                // General settings all live under the "appSetting" section.
                return configs.getUserSettingByKey("appSetting", key);
            }
        }

        #region IDisposable 支持
        private bool disposedValue = false; // 要检测冗余调用

        /// <summary>
        /// Only sets the flag; the instance has no other cleanup to do.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
