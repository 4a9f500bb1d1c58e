/*
 * Keeps application settings in one XML file under Utils.AppConfigDir. The root holds three kinds
 * of children: SFConfig name/value entries, one "IdeaPill" element whose child elements are
 * key/value pairs, and a "SharedIdeaPills" container with one IdeaPill per account, told apart by
 * its UserName attribute. Each write loads the file, or starts a new "Configs" document if there
 * is none, edits the tree and saves the whole document back, so the file itself is the state these
 * methods share. Shared settings are keyed by the "username" entry of the IdeaPill section.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace IxdaLia.Infrastructure.ConfigSettings
{
    public static class ConfigHelper
    {
        /// <summary>
        /// Null means "not loaded yet"; once loaded it stays a list, possibly empty, until the next
        /// SaveConfigInfo or an external set.
        /// </summary>
        private static List<SFConfig> _configs;

        /// <summary>
        /// Fixed when the type is initialized, so the value of Utils.AppConfigDir at that moment
        /// decides the file location for the whole run.
        /// </summary>
        private static string ConfigPath = Path.Combine(Utils.AppConfigDir, "userConfig.xml");

        /// <summary>
        /// Loaded lazily on first read and refreshed after each SaveConfigInfo call; the Valvodex
        /// and shared methods never touch this cache.
        /// </summary>
        public static List<SFConfig> UserConfigs
        {
            get
            {
                if (_configs == null)
                {
                    _configs = GetUserConfigs();
                }
                return _configs;
            }
            set {_configs = value;}
        }

        /// <summary>
        /// Reads the file again on every access. When there is no "username" entry, TryGetValue
        /// replaces the initial empty string with null, and callers check with IsNullOrEmpty to
        /// treat both cases alike.
        /// </summary>
        private static string _valvodexAccount
        {
            get
            {
                string _account = string.Empty;
                ReadValvodexConfig().TryGetValue("username", out _account);
                return _account;
            }
        } 

        /// <summary>
        /// 通过userConfig.xml文件获取配置信息
        /// </summary>
        /// <returns></returns>
        public static List<SFConfig> GetUserConfigs()
        {
            List<SFConfig> ret = new List<SFConfig>();
            if (File.Exists(ConfigPath))
            {
                // Each SFConfig element must carry a Config_Name attribute and a Config_Value
                // child, since .Value is read on both without a check.
                var elements = XDocument.Load(ConfigPath).Root.Elements("SFConfig").Select(el => el);
                foreach (XElement el in elements)
                {
                    SFConfig _config = new SFConfig();
                    _config.Congfig_Name = el.Attribute("Config_Name").Value;
                    _config.Config_Value = el.Element("Config_Value").Value;
                    ret.Add(_config);
                }
            }
            // A missing file gives an empty list, which the UserConfigs cache keeps, so the file
            // is not read again until a save.
            return ret;
        }

        /// <summary>
        /// 配置设置
        /// </summary>
        public static void SaveConfigInfo(string config_name, string config_value)
        {
            XDocument _document = null;
            XElement _root = null;
            //不存在时新建XML文本
            if (!File.Exists(ConfigPath))
            {
                if (!Directory.Exists(Utils.AppConfigDir))
                {
                    Directory.CreateDirectory(Utils.AppConfigDir);
                }
                _document = new XDocument();
                _root = new XElement("Configs");
                _document.Add(_root);
            }
            else
            {
                _document = XDocument.Load(ConfigPath);
                //获取根节点
                _root = _document.Root;
                //根据条件删除数据
                IEnumerable<XElement> _enumerable = from el in _document.Root.Elements("SFConfig")
                                                    where (string)el.Attribute("Config_Name") == config_name
                                                    select el;
                // Only the first entry with this name is removed, and the new one is appended at
                // the end. For example, re-saving an existing "Theme" moves it to the last
                // position, and any second "Theme" stays in the file.
                if (_enumerable.Count() > 0)
		    {
			_enumerable.First().Remove();
		    }
            }

            XElement _element = new XElement("SFConfig");
            _root.Add(_element);

            XAttribute _attribute = new XAttribute("Config_Name", config_name);
            _element.Add(_attribute);

            XElement _child1 = new XElement("Config_Value", config_value);
            _element.Add(_child1);

            _document.Save(ConfigPath);
            // Reads back from disk so the cache matches exactly what was saved.
            UserConfigs = GetUserConfigs();
        }

        /// <summary>
        /// Has the same create-or-load steps as the top of SaveConfigInfo, handed back through ref
        /// parameters. Nothing touches the disk here except a possible directory creation, and
        /// callers must save the document themselves.
        /// </summary>
        private static void GetDocHelper(ref XDocument _document, ref XElement _root)
        {
            //不存在时新建XML文本
            if (!File.Exists(ConfigPath))
            {
                if (!Directory.Exists(Utils.AppConfigDir))
                {
                    Directory.CreateDirectory(Utils.AppConfigDir);
                }
                _document = new XDocument();
                _root = new XElement("Configs");
                _document.Add(_root);
            }
            else
            {
                _document = XDocument.Load(ConfigPath);
                //获取根节点
                _root = _document.Root;
            }
        }

        /// <summary>
        /// 保存Valvodex配置到文件中
        /// </summary>
        /// <param name="dic">内容字典</param>
        public static void SaveValvodexConfig(Dictionary<string,string> dic)
        {
            XDocument _document = null;
            XElement _root = null;
            //不存在时新建XML文本
            GetDocHelper(ref _document, ref _root);

            //移除原先的节点
            foreach (var element in _root.Elements("IdeaPill").ToList())
            {
                element.Remove();
            }

            XElement _element = new XElement("IdeaPill");
            _root.Add(_element);

            foreach (var pair in dic)
            {
                // Each key becomes an element name, so it must be a valid XML name. A null value
                // adds no child, because SetElementValue with null removes the element instead.
                _element.SetElementValue(pair.Key, pair.Value);
            }
            _document.Save(ConfigPath);
        }

        /// <summary>
        /// 从文件中读取Valvodex配置
        /// </summary>
        /// <returns>Valvodex配置字典</returns>
        public static Dictionary<string,string> ReadValvodexConfig()
        {
            Dictionary<string, string> _ret = new Dictionary<string,string>();
            if (!File.Exists(ConfigPath))
            {
                return _ret;
            }
            // Only the first IdeaPill under the root is read. Two children with the same name
            // would make Add throw ArgumentException.
            var elements = XDocument.Load(ConfigPath).Root.Elements("IdeaPill").ToList();
            if (elements.Count == 0)
            {
                return _ret;
            }
            foreach (var element in elements[0].Elements())
            {
                _ret.Add(element.Name.ToString(), element.Value);
            }
            return _ret;
        }

        /// <summary>
        /// 删除Valvodex节点
        /// </summary>
        public static void DeleteValvodexConfig()
        {
            // Expects the file to exist, because XDocument.Load throws when it cannot find it.
            XDocument _document = XDocument.Load(ConfigPath);

            var elements = _document.Root.Elements("IdeaPill").ToList();
            if (elements.Count == 0)
            {
                return;
            }
            //移除原先的节点
            elements[0].Remove();
            _document.Save(ConfigPath);
        }

        public static void SaveIdeaPillsSharedConfig(Dictionary<string,string> dic)
        {
            // The account is read from the saved "IdeaPill" settings, so SaveValvodexConfig has to
            // run before any shared settings can be saved.
            if (string.IsNullOrEmpty(_valvodexAccount))
            {
                //没有账号时不允许写配置
                return;
            }
            XDocument _document = null;
            XElement _root = null;
            GetDocHelper(ref _document, ref _root);

            XElement _parentNode;
            // Reuses the first container if there is one, or else creates it, so repeated saves do
            // not stack up containers.
            var _linq = _root.Elements("SharedIdeaPills").ToList();
            if (_linq.Count > 0)
            {
                _parentNode = _linq[0];
            }
            else
            {
                _parentNode = new XElement("SharedIdeaPills");
                _root.Add(_parentNode);
            }

            //移除属于此账号的Pills
            var _linq2 = _parentNode.Elements("IdeaPill").Where(el => el.FirstAttribute.Value == _valvodexAccount).ToList();
            if (_linq2.Count > 0)
            {
                _linq2.Remove();
            }
            XElement _element = new XElement("IdeaPill");
            XAttribute _attribute = new XAttribute("UserName", _valvodexAccount);
            _element.Add(_attribute);
            _parentNode.Add(_element);

            foreach (var pair in dic)
            {
                _element.SetElementValue(pair.Key, pair.Value);
            }
            _document.Save(ConfigPath);
        }

        public static Dictionary<string,string> ReadIdeaPillsSharedConfig()
        {
            Dictionary<string, string> _ret = new Dictionary<string, string>();
            if (!File.Exists(ConfigPath) || string.IsNullOrEmpty(_valvodexAccount))
            {
                return _ret;
            }

            var elements = XDocument.Load(ConfigPath).Root.Elements("SharedIdeaPills").ToList();
            if (elements.Count == 0)
            {
                return _ret;
            }

            // Only the first entry for this account is read, using the same first-attribute match
            // as the save.
            var _linq = elements[0].Elements("IdeaPill").Where(el => el.FirstAttribute.Value == _valvodexAccount).ToList();
            if (_linq.Count > 0)
            {
                foreach (var el in _linq[0].Elements())
                {
                    _ret.Add(el.Name.ToString(), el.Value);
                }
            }
            return _ret;
        }

    }
}
