using System;
using System.IO;
using IxdaLia.Core.Enum;
using IxdaLia.DataContract.FileSync;
using IxdaLia.Infrastructure;

namespace IxdaLia.Core.Common
{
    /// <summary>
    /// The two settings of the local data folder's drive: the planned move of the data to another
    /// drive (MigrationDataSetting, removed once the move is done), and the drive the data lives
    /// on (AppDataSetting). Both are kept under the user's local application data, which does not
    /// move with the data.
    /// </summary>
    public static class DataMigrationHelper
    {
        public static readonly string settingPath = Path.Combine(ConfigDir, "MigrationSetting.xml");

        public static readonly string storageRootPathSetting = Path.Combine(ConfigDir, "StorageRootPath.xml");

        private static string ConfigDir
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IxdaLia", "Config"); }
        }

        /// <summary>
        /// Plans the move of the data folder from one drive to another, e.g. "C:" to "D:"; the
        /// migration reads it at the next start.
        /// </summary>
        public static void SaveMigrationSetting(string originalDrive, string targetDrive)
        {
            Directory.CreateDirectory(ConfigDir);
            XmlSerializeHelper.SaveObjectToXmlFile(settingPath, new MigrationDataSetting { OriginalDrive = originalDrive, TargetDrive = targetDrive });
        }

        /// <summary>
        /// Points the data folder at the drive recorded by an earlier migration, if any.
        /// </summary>
        public static void InitRootPath()
        {
            if (!File.Exists(storageRootPathSetting))
            {
                return;
            }
            AppDataSetting setting = XmlSerializeHelper.GetObjectFromXmlFile<AppDataSetting>(storageRootPathSetting);
            if (setting != null && !string.IsNullOrEmpty(setting.PartitionLetter))
            {
                DevicePaths.SetStoragePartition(setting.PartitionLetter);
            }
        }
    }
}
