/*
 * Lists the ready fixed drives with their free and total space, and looks up the free space of one
 * drive by name. Both methods enumerate DriveInfo.GetDrives afresh on every call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Runtime.CompilerServices;

namespace IxdaLia.Infrastructure
{
    /// <summary>
    /// 接点物理存储预存类
    /// </summary>
    public class LocalStorageInfo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<StorageInfo> GetAvaialbeStorage() 
        {
            List<StorageInfo> storages = new List<StorageInfo>();
            foreach (DriveInfo d in DriveInfo.GetDrives())
            {
                // Every drive, ready or not, is echoed to the console before filtering.
                Console.WriteLine("Drive {0}", d.Name);
                Console.WriteLine("  Drive type: {0}", d.DriveType);
                // IsReady is checked first because reading the size properties of a drive with no
                // media throws. Removable, network and optical drives are left out.
                if (d.IsReady == true && d.DriveType == DriveType.Fixed)
                {
                    // Name comes back like "C:\" and is stored as "C:". Both sizes are in bytes.
                    storages.Add(new StorageInfo()
                    {
                        DriverLetter = d.Name.TrimEnd('\\'),
                        AvaiableSpace = d.TotalFreeSpace,
                        TotalSpace = d.TotalSize
                    });
                }
            }
            return storages;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long GetLocalFreeSpace(string hardDiskName) {
            foreach (DriveInfo d in DriveInfo.GetDrives())
            {
                // The name must match DriveInfo.Name exactly, trailing backslash included: "C:\"
                // matches, "C:" does not.
                if (d.Name == hardDiskName)
                {
                    return d.TotalFreeSpace;
                }
            }
            // An unmatched name returns 0, the same value a full drive would give.
            return 0;
        }

    }

    /// <summary>
    /// 本地存储信息类
    /// </summary>
    public class StorageInfo
    {
        /// <summary>
        /// 盘名称
        /// </summary>
        public string DriverLetter { get; set; }

        /// <summary>
        /// 盘剩余空间
        /// </summary>
        public long AvaiableSpace { get; set; }

        /// <summary>
        /// 磁盘总空间
        /// </summary>
        public long TotalSpace { get; set; }
    }
}
