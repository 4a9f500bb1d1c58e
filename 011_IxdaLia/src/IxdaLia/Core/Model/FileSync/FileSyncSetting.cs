/*
 * Holds the settings for one file sync: last sync time, device name, sync type and content, and
 * the directories it covers.
 */
using IxdaLia.DataContract.FileSync;
using System;
using System.Collections.Generic;

namespace IxdaLia.Core.Model.FileSync
{
	//filesync setting
	public class FileSyncSetting
	{
		public DateTime LastSyncTime { get; set; }
		public string DeviceName { get; set; }
		public SyncType Type { get; set; }
		public SyncContent Content { get; set; }
		public List<string> Dirs { get; set; }
	}
}
