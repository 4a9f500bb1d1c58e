/*
 * Sweeps the device recycle bin every hour, starting a minute after StartScheduler is called. Each
 * pass deletes files whose last write is at least 30 whole days old, removes the per-file folder
 * that held them, and then purges expired records through the recycle bin manager.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using IxdaLia.Core.Common;
using IxdaLia.Core.Enum;
using IxdaLia.Infrastructure;
using RecycleBinData;

namespace IxdaLia.FileSync
{
    /// <summary>
    /// 回收站清理计划
    /// </summary>
    public class RecycleBinScheduler
    {
        private static Timer checkTimer;

        /// <summary>
        /// 启动清理计划
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StartScheduler()
        {
            // The timer is kept in a static field so it stays referenced; the first tick comes
            // after 60 000 ms and later ticks every 3 600 000 ms.
            checkTimer = new Timer(CheckRecycleBin, null, 60 * 1000, 3600 * 1000);
        }

        /// <summary>
        /// 检测回收站，删除超过30天保存时间的垃圾文件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CheckRecycleBin(Object state)
        {
            try
            {
                if (Directory.Exists(DevicePaths.RecyleBin))
                {
                    FileHelper.GetAllFiles(DevicePaths.RecyleBin).ForEach(
                        f =>
                        {
                            // TimeSpan.Days counts whole days only, so a file aged 29 days 23
                            // hours gives 29 and is kept until the next hourly pass.
                            if ((DateTime.Now - f.LastWriteTime).Days >= 30)
                            {
                                FileHelper.Remove(f.FullName, false);
                                Log.Message("Auto removed file : " + f.Name);
                                // A file moved in by RecycleBinHelper sits in its own GUID folder,
                                // which is deleted with everything in it. Files lying directly in
                                // the bin root leave no folder to delete.
                                if (Path.GetDirectoryName(f.FullName) != DevicePaths.RecyleBin)
                                    Directory.Delete(Path.GetDirectoryName(f.FullName), true);
                            }
                        });
                }

                RecycleBinManager.GetInstance().PurgeExpiredItems();
                Log.Message("检测回收站");
            }
            catch (Exception e)
            {
                // The catch ends only the current pass, and the next tick still runs an hour
                // later.
                Log.Message("RecycleBinScheduler Error:" + e.Message + e.StackTrace.ToString());
            }
        }
    }
}
