/*
 * Stores sync settings as name/value rows of the Setting table, one row per SettingKey name, and
 * exposes each one as a typed property. Getters load all rows through _GetSettings and convert the
 * stored string. When the row is missing they fall back to false, zero or DateTime.MinValue.
 * Setters look up the row by name, update it or add a new one, and call SaveChanges at once, so
 * each assignment is its own database write.
 */
using IxdaLia.FileSync.Common;
using IxdaLia.FileSync.DB.Entity;
using IxdaLia.Infrastructure;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace IxdaLia.FileSync.DB
{
    /// <summary>
    /// The Synchronization attribute on a ContextBoundObject makes remoting serialize calls into
    /// the instance. Only one thread runs its members at a time, which covers the
    /// look-up-then-write steps of the setters and the auto-sync cache.
    /// </summary>
    [System.Runtime.Remoting.Contexts.Synchronization]
    public class LocalSyncSetting : ContextBoundObject
    {
        private System.Data.Entity.DbContext mDbContext;

        private bool mAutosync;
        /// <summary>
        /// Starts false, so the first IsAutoSync read goes to the table.
        /// </summary>
        private bool mIsAutoSyncSet = false;

        public LocalSyncSetting(SFSyncDbContext dbContext)
        {
            if (dbContext == null)
                throw new System.Exception("DbContext is null!");

            this.mDbContext = dbContext;
        }

        /// <summary>
        /// Enumerating the set runs a query, and its rows are copied into a list. The Where filters
        /// in the getters then run in memory over every setting rather than in the database.
        /// </summary>
        private List<Setting> _GetSettings()
        {
            var settingList = new List<Setting>();
            var setting_set = this.mDbContext?.Set<Setting>();
            if (setting_set != null)
            {
                foreach (var w in setting_set)
                {
                    settingList.Add(w);
                }
            }
            return settingList;
        }

        public string PCID
        {
            get
            {
                // Yields null when no row has this name.
                return _GetSettings().Where(w => w.Name == SettingKey.PCID).FirstOrDefault()?.Value;
            }
        }

        /// <summary>
        /// Writes an id from NativeAPI.GetUniqId under the key, updating the existing row or adding
        /// one, and then saves.
        /// </summary>
        public void InitPCID()
        {
            var settings = this.mDbContext.Set<Setting>();
            var uniqId = NativeAPI.GetUniqId();//唯一ID
            var pcidSetting = settings.Where(w => w.Name == SettingKey.PCID).FirstOrDefault();
            if (pcidSetting != null)
            {
                //已有pcid，更新为当前唯一ID
                pcidSetting.Value = uniqId;
            }
            else
            {
                //未初始化pcid
                settings.Add(new Setting()
                {
                    Name = SettingKey.PCID,
                    Value = NativeAPI.GetUniqId()
                });
            }
            Log.Message("PCID:" + PCID);
            this.mDbContext.SaveChanges();
        }

        public bool IsAutoSync
        {
            get
            {
                // Once loaded, the value comes from the field without another query. The setter
                // updates the field as well, so it stays in step with the row.
                if (this.mIsAutoSyncSet)
                {
                    return this.mAutosync;
                }
                var autosync = _GetSettings().Where(w => w.Name == SettingKey.IsAutoSync).FirstOrDefault();
                // Convert.ToBoolean turns a missing row's null into false and parses the "True" or
                // "False" text that bool.ToString writes in the setter.
                this.mAutosync = Convert.ToBoolean(autosync?.Value);
                this.mIsAutoSyncSet = true;
                return this.mAutosync;
            }
            set
            {
                this.mAutosync = value;
                var settings = this.mDbContext.Set<Setting>();
                var autosync = settings.Where(w => w.Name == SettingKey.IsAutoSync).FirstOrDefault();
                if (autosync != null)
                {
                    autosync.Value = value.ToString();
                }
                else
                {
                    settings.Add(new Setting()
                    {
                        Name = SettingKey.IsAutoSync,
                        Value = value.ToString()
                    });
                }
                this.mDbContext.SaveChanges();
            }
        }

        public int AppVersion
        {

            get
            {
                var setting = _GetSettings().Where(w => w.Name == SettingKey.AppVersion).FirstOrDefault();
                // A missing row gives 0, while a stored value that is not an integer makes
                // Convert.ToInt32 throw.
                return setting != null ? Convert.ToInt32(setting.Value) : 0;
            }

            set
            {
                var settings = this.mDbContext.Set<Setting>();
                var setting = settings.Where(w => w.Name == SettingKey.AppVersion).FirstOrDefault();
                if (setting != null)
                {
                    setting.Value = value.ToString();
                }
                else
                {
                    settings.Add(new Setting()
                    {
                        Name = SettingKey.AppVersion,
                        Value = value.ToString()
                    });
                }
                this.mDbContext.SaveChanges();
            }
        }

        public bool IsAllPhotoSync
        {
            get
            {
                return Convert.ToBoolean(_GetSettings().Where(w => w.Name == SettingKey.IsAllPhotoSync).FirstOrDefault()?.Value);
            }
            set
            {
                var settings = this.mDbContext.Set<Setting>();
                var setting = settings.Where(w => w.Name == SettingKey.IsAllPhotoSync).FirstOrDefault();
                if (setting != null)
                {
                    setting.Value = value.ToString();
                }
                else
                {
                    settings.Add(new Setting()
                    {
                        Name = SettingKey.IsAllPhotoSync,
                        Value = value.ToString()
                    });
                }
                this.mDbContext.SaveChanges();
            }
        }

        public DateTime LastSyncTime
        {
            get
            {
                try
                {
                    // Convert.ToDateTime returns DateTime.MinValue for null, so both a missing row
                    // and an unparsable one end up as MinValue.
                    return Convert.ToDateTime(_GetSettings().Where(w => w.Name == SettingKey.LastSyncTime).FirstOrDefault()?.Value, CultureInfo.InvariantCulture);
                }
                catch (Exception ex)
                {
                    Log.Message("解析时间出错：" + ex.Message);
                    return DateTime.MinValue;
                }
            }
            set
            {
                Log.Message("保存最后同步时间：" + value.ToString(CultureInfo.InvariantCulture));
                var settings = this.mDbContext.Set<Setting>();
                var setting = settings.Where(w => w.Name == SettingKey.LastSyncTime).FirstOrDefault();
                if (setting != null)
                {
                    // Using the invariant culture here and in the getter lets the text read back
                    // the same on any machine culture. The default format keeps whole seconds
                    // only.
                    setting.Value = value.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    settings.Add(new Setting()
                    {
                        Name = SettingKey.LastSyncTime,
                        Value = value.ToString(CultureInfo.InvariantCulture)
                    });
                }
                this.mDbContext.SaveChanges();
            }
        }

        public bool IsSyncBefore
        {
            // True only once LastSyncTime holds a stored value that parsed; a missing or
            // unreadable row counts as never synced.
            get { return this.LastSyncTime != DateTime.MinValue; }
        }


        /// <summary>
        /// Names stored in the Name column. Changing one of these strings would stop the getters
        /// from finding rows already saved under the old name.
        /// </summary>
        public class SettingKey
        {
            public static string PCID { get { return "PCID"; } }
            public static string IsAutoSync { get { return "IsAutoSync"; } }
            public static string IsAllPhotoSync { get { return "IsAllPhotoSync"; } }
            public static string LastSyncTime { get { return "LastSyncTime"; } }
            public static string AppVersion { get { return "AppVersion"; } }
        }
    }
}
