/*
 * Loads plugin assemblies found in subfolders of a directory under the application's base
 * directory into one MEF AggregateCatalog and CompositionContainer, then builds navigation entries
 * and views from that container. LoadAllPlugins must run before GetPluginBaseInfo or
 * GetPluginViewByName, because both read the container's catalog. Plugin instances are fetched by
 * contract name on first request and cached until RemoveAndDisposePluginView disposes them.
 * Notifications from plugins whose view was requested are forwarded through
 * NotifyPluginInfoFromPluginManager.
 */
using IxdaLia.Model;
using IxdaLia.PluginContract;
using PFplgQZ43SVdgc6E2v;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.Data;
using IxdaLia.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using IxdaLia.PhoneSuiteResources;
using System.Runtime.CompilerServices;
using System.Windows.Resources;

namespace IxdaLia.Plugin
{
    /// <summary>
    /// 插件管理模块，负责加载、读取、管理插件
    /// </summary>
    public class PluginsManager
    {
        /// <summary>
        /// Created at type initialization, and the constructor is private, so Ins is the only way
        /// to reach a manager.
        /// </summary>
        static PluginsManager _instance = new PluginsManager();
        CompositionContainer _container;
        AggregateCatalog _catalog;
        Dictionary<string, ISFPlugin> _plugins;
        LocalHomeView _homeView;
        PluginsManager()
        {
            _plugins = new Dictionary<string, ISFPlugin>();
        }
        public event NotifyPluginInfo NotifyPluginInfoFromPluginManager;
        public LocalHomeView HomeView
        {
            get
            {
                // Built lazily, so after RemoveAndDisposePluginView sets it to null the next read
                // creates a fresh home view.
                if(_homeView == null)
                {
                    _homeView = new LocalHomeView();
                }
                return _homeView;
            }

            set
            {
                _homeView = value;
            }
        }
        public static PluginsManager Ins
        {
            get
            {
                return _instance;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadAllPlugins()
        {
            _loadAllPlugins();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrameworkElement GetPluginContentViewByMenu(LeftNavItemInfo selectedItem)
        {
            if (selectedItem.IsRootMenu)
            {
                return HomeView;
            }

            var plugin = GetPluginViewByName(selectedItem.OriginalName);
            if (plugin != null)
            {
                // Removing before adding keeps a single subscription when the same cached plugin
                // is shown repeatedly, so each notification is forwarded once.
                plugin.NotifyCurPluginInfo -= notifyCurrentPluginInfo;
                plugin.NotifyCurPluginInfo += notifyCurrentPluginInfo;
                return plugin.GetPluginView();
            }

            // An unknown name or failed lookup yields an empty element rather than null.
            return new FrameworkElement();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ISFPlugin GetPluginViewByName(string pluginName)
        {
            ISFPlugin plugin = null;
            if (_plugins.ContainsKey(pluginName))
            {
                return _plugins[pluginName];
            }
            try
            {
                // Only a contract name that matches pluginName exactly (case-sensitive Equals)
                // causes the container to be asked for the export.
                var catalogPartDefinitions = _container.Catalog.ToList();
                foreach (var item in catalogPartDefinitions)
                {
                    var metaDatas = item.ExportDefinitions.ToList();
                    foreach (var metaData in metaDatas)
                    {
                        if (metaData.ContractName.Equals(pluginName))
                        {
                            plugin = _container.GetExportedValue<ISFPlugin>(pluginName);
                            if (_plugins.ContainsKey(pluginName))
                            {
                                break;
                            }
                            _plugins.Add(pluginName, plugin);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged, not rethrown; the caller gets the plugin variable as it
                // stood, normally null.
                Log.Message(cc6MslsQrdyKrqdJV5.wiC9cwYDDS(10236) + ex.ToString());
            }
            return plugin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<LeftNavItemInfo> GetPluginBaseInfo()
        {
            var result = new List<LeftNavItemInfo>();
            try
            {
                var catalogPartDefinitions = _container.Catalog.ToList();
                foreach (var item in catalogPartDefinitions)
                {
                    var metaDatas = item.ExportDefinitions.ToList();
                    foreach (var metaData in metaDatas)
                    {
                        // One entry is added per export definition, so a part with several exports
                        // produces several entries. The display name is the application resource
                        // keyed by contract name, or null if it is absent or not a string. Order
                        // is parsed from metadata text, for example "3" gives 3.
                        result.Add(new LeftNavItemInfo
                        {
                            IsLocalMenu = true,
                            IsValvodexMenu = true,
                            OriginalName = metaData.ContractName,
                            Name = System.Windows.Application.Current.Resources[metaData.ContractName] as string,
                            IconPath = metaData.Metadata[cc6MslsQrdyKrqdJV5.wiC9cwYDDS(10284)].ToString(),
                            LargeIconPath = metaData.Metadata[cc6MslsQrdyKrqdJV5.wiC9cwYDDS(10296)].ToString(),
                            GUID = metaData.Metadata[cc6MslsQrdyKrqdJV5.wiC9cwYDDS(10318)].ToString(),
                            Order = Convert.ToInt32(metaData.Metadata[cc6MslsQrdyKrqdJV5.wiC9cwYDDS(10330)].ToString())
                        });
                    }
                }
            }
            catch (FileLoadException)
            {
            }
            // Sorts ascending by Order, for example 5, 1, 3 becomes 1, 3, 5; OrderBy is stable, so
            // entries with equal order keep catalog order.
            return result.OrderBy(p => p.Order).ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void _loadAllPlugins()
        {
            _catalog = new AggregateCatalog();
            string[] folders = Directory.GetDirectories(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, cc6MslsQrdyKrqdJV5.wiC9cwYDDS(10344)));
            foreach (string folder in folders)
            {
                // Takes the text after the last occurrence of a delimiter string, so each folder's
                // assembly file is expected to be named after the folder plus a fixed suffix.
                var temp = folder.Substring(folder.LastIndexOf(cc6MslsQrdyKrqdJV5.wiC9cwYDDS(10362)) + 1, folder.Length - folder.LastIndexOf(cc6MslsQrdyKrqdJV5.wiC9cwYDDS(10362)) - 1);
                // Loading from a byte array means the loaded assembly does not keep the file on
                // disk open.
                var catalog = new AssemblyCatalog(Assembly.Load(System.IO.File.ReadAllBytes(System.IO.Path.Combine(folder, temp + cc6MslsQrdyKrqdJV5.wiC9cwYDDS(10368)))));
                    _catalog.Catalogs.Add(catalog);
            }
            _container = new CompositionContainer(_catalog);
            _container.ComposeParts(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveAndDisposePluginView()
        {
            // Clearing the home view makes the next HomeView read build a new one.
            HomeView = null;
            foreach (var item in _plugins)
            {
                // Each cached plugin is disposed before the cache is emptied, so later lookups go
                // back to the container.
                item.Value.Dispose();
            }
            _plugins.Clear();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void notifyCurrentPluginInfo(PluginInfoTypeEnum c, object e)
        {
            if (NotifyPluginInfoFromPluginManager != null)
            {
                NotifyPluginInfoFromPluginManager(c, e);
            }
        }

    }
}
