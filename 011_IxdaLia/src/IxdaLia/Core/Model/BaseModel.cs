/*
 * Holds one file or folder entry's state for display: identity, name, path, type, size, thumbnail,
 * star and deletion flags, and metadata such as orientation, dates and EXIF pairs. The setters for
 * Name, Path, IsDirectory, Size, Thumbnail, Orientation and IsStar raise PropertyChanged so bound
 * views refresh, while the other setters only store their value. Extension and DistanceDeleteTime
 * have no backing field and are computed on every read from Path, IsDirectory and DeleteTime.
 * DistanceDeleteTime reads an application resource, so it needs a running WPF Application. Clone
 * returns a shallow copy made by MemberwiseClone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using IxdaLia.Infrastructure;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace IxdaLia.Core.Model
{
    /// <summary>
    /// Implements INotifyPropertyChanged for data binding and ICloneable for the shallow copy made
    /// in Clone.
    /// </summary>
    public class BaseModel : INotifyPropertyChanged, ICloneable
    {
        private int id;
        public int Id 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return id; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { id = value; }
        }

        private string name;
        public string Name 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                // Trimming happens on each read, not on store, so a name set to "  a.jpg " reads
                // back as "a.jpg" while the field keeps the spaces; a null name stays null rather
                // than becoming empty.
                if (name != null)
                    return name.Trim();

                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Every assignment raises PropertyChanged, even when the new value equals the old
                // one.
                name = value;
                NotifyPropertyChanged("Name");
            }
        }
        
        private string path;
        public string Path
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return path; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                path = value;
                NotifyPropertyChanged("Path");
            }
        }

        private string mime_type;
        public string Mime_type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mime_type; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mime_type = value; }
        }

        public string Extension
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                // Folders report an empty extension without looking at Path, so a folder named
                // "album.old" still has none.
                if (IsDirectory)
                    return "";

                // The extension comes from Path, not Name, on each read; since only "Path" is
                // announced when Path changes, bindings to Extension are not told to refresh.
                return FilePathHelper.GetExtension(this.Path);
            }
        }

        private bool isDirectory;
        public bool IsDirectory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isDirectory; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            {
                isDirectory = value;
                NotifyPropertyChanged("IsDirectory");
            }
        }

        private long size;
        public long Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return size; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                size = value;
                NotifyPropertyChanged("Size");
            }
        }

        private byte[] thumbnail;

        public byte[] Thumbnail
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return thumbnail; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            {
                thumbnail = value;
                NotifyPropertyChanged("Thumbnail");
            }
        }

        private bool isSystemFile=false;
        public bool IsSystemFile 
        { 
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isSystemFile; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { isSystemFile = value; }
        }

        private bool isNoRename = false;
        public bool IsNoRename 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isNoRename; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { isNoRename = value; }                 
        } 

        #region IsNotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void NotifyPropertyChanged(string info)
        {
            // When nothing is subscribed the event is null and raising is skipped; otherwise
            // handlers run synchronously with this object as sender.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone()
        {
            // MemberwiseClone copies fields shallowly, so the Thumbnail array and the ExifInfo
            // dictionary are shared with the original and edits to their contents show in both.
            // The PropertyChanged delegate is copied too, so the clone's notifications reach the
            // original's subscribers.
            return this.MemberwiseClone();
        }

        private string destFolderWhenDownload;

        public string DestFolderWhenDownload
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return destFolderWhenDownload; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { destFolderWhenDownload = value; }
        }

        private uint orientation;
        [DataMember]
        public uint Orientation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return orientation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            {
                orientation = value;
                NotifyPropertyChanged("Orientation");
            }
        }

        private string modifiedDate_utc;
        [DataMember]
        public string ModifiedDateUtc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return modifiedDate_utc; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { modifiedDate_utc = value; }
        }

        private bool isFromSDCard;

        public bool IsFromSDCard
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isFromSDCard; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { isFromSDCard = value; }
        }

        /// <summary>
        /// The property is virtual, so derived models can change how the creation date is read or
        /// stored.
        /// </summary>
        private string createdDate;

        public virtual string CreatedDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return createdDate; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { createdDate = value; }
        }

        /// <summary>
        /// Stays null until assigned, so readers must handle a missing dictionary.
        /// </summary>
        private Dictionary<string, string> exifInfo;

        public Dictionary<string, string> ExifInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return exifInfo; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { exifInfo = value; }
        }

        private bool isStar=false;

        public bool IsStar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isStar; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            {
                isStar = value;
                NotifyPropertyChanged("IsStar");
            }
        }

        private bool isDeleted = false;

        public bool IsDeleted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isDeleted; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set 
            {
                isDeleted = value;
            }
        }

        /// <summary>
        /// DateTime.MinValue, the default when never set, means the entry has no delete time, and
        /// DistanceDeleteTime then returns an empty string.
        /// </summary>
        private DateTime deleteTime;

        public DateTime DeleteTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return deleteTime; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { deleteTime = value; }
        }

        /// <summary>
        /// Builds text from the "RecycleStaySystem" resource with one argument: the whole days left
        /// of a 30-day span counted from DeleteTime. If the resource is missing, "as string" yields
        /// null and string.Format throws ArgumentNullException.
        /// </summary>
        public string DistanceDeleteTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                if (DeleteTime == DateTime.MinValue)
                    return string.Empty;

                // The elapsed time is measured against local DateTime.Now, so DeleteTime is
                // compared as local time. TimeSpan.Days truncates: an entry deleted 12 days and 20
                // hours ago gives 12, and the text receives 30 - 12 = 18.
                var elapsed = DateTime.Now - DeleteTime;
                // At 30 or more whole days, a fixed zero-days text replaces the subtraction, so
                // the count never goes below zero. A DeleteTime in the future makes Days negative,
                // and the number then exceeds 30.
                if (elapsed.Days >= 30)
                    return string.Format(Application.Current.Resources["RecycleStaySystem"] as string, "0天");
                else
                    return string.Format(Application.Current.Resources["RecycleStaySystem"] as string, (30 - elapsed.Days));
            }
        }
    }
}
