/*
 * Two flags and a list of strings kept as plain settings; nothing here links the flags to the
 * list.
 */
using System.Collections.Generic;

namespace IxdaLia.FileSync
{
    public class SyncSetting
    {
        private bool isAllSync;
        private bool isAutoSync;
        private List<string> syncList;

        public bool IsAllSync
        {
            get { return isAllSync; }
            set { isAllSync = value; }
        }
        public bool IsAutoSync
        {
            get { return isAutoSync; }
            set { isAutoSync = value; }
        }
        /// <summary>
        /// Null until assigned; the getter returns the stored list itself, so a caller's additions
        /// change this setting.
        /// </summary>
        public System.Collections.Generic.List<string> SyncList
        {
            get { return syncList; }
            set { syncList = value; }
        }
    }
}
