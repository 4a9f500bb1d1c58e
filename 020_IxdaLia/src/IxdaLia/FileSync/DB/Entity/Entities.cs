/*
 * Declares the record classes for the file sync store: history entries, named settings, sync
 * directories, a sync configuration and per-file snapshots. Attributes mark keys,
 * database-generated values and required columns.
 */
using IxdaLia.DataContract;
using IxdaLia.DataContract.FileSync;
using IxdaLia.FileSync.Common;
using SQLite.CodeFirst;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IxdaLia.FileSync.DB.Entity
{
    public class CustomHistory : IHistory
    {
        public int Id { get; set; }
        public string Hash { get; set; }
        public string Context { get; set; }
        public DateTime CreateDate { get; set; }

    }

    /// <summary>
    /// Holds one name/value pair per row; because Name is the key, each setting name can exist only
    /// once.
    /// </summary>
    public class Setting
    {
        [Key]
        public string Name { get; set; }

        public string Value { get; set; }
    }

    public class FileSyncDirectory
    {
        [Key]
        [DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
        public string Id { get; set; }
        public string Directory { get; set; }
        public DirectoryType Type { get; set; }
        public string PhoneId { get; set; }
    }

    public class SyncSetting
    {
        public DateTime LastSyncTime { get; set; }
        public string DeviceName { get; set; }
        public SyncType Type { get; set; }
        public SyncContent Content { get; set; }
        /// <summary>
        /// Holds the directories that this sync configuration covers.
        /// </summary>
        public List<FileSyncDirectory> Dirs { get; set; }
    }
    /// <summary>
    /// Records one file's path, checksum, modified time, size and type for a given PhoneID; a null
    /// PathName, Checksum or PhoneID fails the Required check.
    /// </summary>
    public class Snapshot
    {
        [Key]
        public int id { get; set; }
        [Required]
        public string PathName { get; set; }
        [Required]
        public string Checksum { get; set; }
        [Required]
        public string PhoneID { get; set; }
        [Required]
        public DateTime ModifiedTime { get; set; }
        [Required]
        public ulong Size { get; set; }
        [Required]
        public FileType Type { get; set; }

    }
}
