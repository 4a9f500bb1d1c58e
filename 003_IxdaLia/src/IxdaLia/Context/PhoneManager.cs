/*
 * Keeps one shared instance that returns the content view for a selected left-navigation item and
 * logs a report event for each category request. The root item gets a home view that is created on
 * first use. Each of the six category ids gets a view that is built once and then cached. Cached
 * views receive SD card state changes. ClearAllPhoneViewData drops the home view and the cache and
 * clears DataSource events, so the next request builds new views.
 */
using IxdaLia.Base;
using IxdaLia.DataContract;
using IxdaLia.Model;
using System.Collections.Generic;
using System.Windows.Controls;
using IxdaLia.Modules.Download.Views;
using IxdaLia.Modules.Picture;
using IxdaLia.Modules.Clipboard.Views;
using IxdaLia.Communicator.Data;
using IxdaLia.Modules.Audio.Views;
using IxdaLia.UI.Main.Controls.Video;
using IxdaLia.Modules.Intro;
using IxdaLia.UI.Main.Controls.File;

namespace IxdaLia.Context
{
    public class PhoneManager
    {
        /// <summary>
        /// These negative ids are compared with LeftNavItemInfo.Id. Each one selects a single view
        /// type in GetPhoneViewByMenuId and a single report event in ReportPhoneViewInfo.
        /// </summary>
        private const int PicViewId = -1;
        private const int MusicViewId = -2;
        private const int VideoViewId = -3;
        private const int DownloadViewId = -4;
        private const int FileViewId = -5;
        private const int ClipboardViewId = -6;

        /// <summary>
        /// The instance is created eagerly, and the constructor is private, so Ins is the only way
        /// to reach it.
        /// </summary>
        private static PhoneManager instance = new PhoneManager();
        /// <summary>
        /// Holds the category views that have been created, keyed by menu id, until
        /// ClearAllPhoneViewData empties it.
        /// </summary>
        private Dictionary<int, HSPCSuiteControl> phoneControlBuffer;

        public static PhoneManager Ins
        {
            get { return instance; }
        }

        private PhoneHomeView PhoneHomeViewInstance;
        /// <summary>
        /// Reading this property creates the view if needed. Setting it to null, as
        /// ClearAllPhoneViewData does, makes the next read build a new home view.
        /// </summary>
        public PhoneHomeView HomeView
        {
            get
            {
                if (PhoneHomeViewInstance == null)
                {
                    PhoneHomeViewInstance = new PhoneHomeView();
                }
                return PhoneHomeViewInstance;
            }

            set
            {
                PhoneHomeViewInstance = value;
            }
        }

        private PhoneManager()
        {
            phoneControlBuffer = new Dictionary<int, HSPCSuiteControl>();
        }

        /// <summary>
        /// Goes to every cached category view but not to the home view, which is not in the buffer.
        /// </summary>
        public void SDCardStateChanged(bool? isTakeOut)
        {
            if (phoneControlBuffer != null)
            {
                foreach (var viewBuffer in phoneControlBuffer)
                {
                    viewBuffer.Value.SDCardStateChanged(isTakeOut.Value);
                }
            }
        }

        /// <summary>
        /// A root item always gets the home view, whatever its Id. Every other item is resolved by
        /// its Id.
        /// </summary>
        public UserControl GetPhoneConvtentViewByMenu(LeftNavItemInfo selectedMenu)
        {
            if (selectedMenu.IsRootMenu)
            {
                return HomeView;
            }
            return GetPhoneViewByMenuId(selectedMenu.Id);
        }

        private UserControl GetPhoneViewByMenuId(int menuId)
        {
            // The report is sent on every request, whether or not the view is already cached.
            ReportPhoneViewInfo(menuId);

            // The first request for a known id creates its view and stores it under that id.
            if (phoneControlBuffer.ContainsKey(menuId) == false)
            {
                if (menuId == PicViewId)
                {
                    phoneControlBuffer.Add(menuId, new PhotoView());
                }
                else if (menuId == MusicViewId)
                {
                    phoneControlBuffer.Add(menuId, new AudioRightView());
                }
                else if (menuId == VideoViewId)
                {
                    phoneControlBuffer.Add(menuId, new VideoView());
                }
                else if (menuId == DownloadViewId)
                {
                    // Download and file views load their data right after they are created. Cached
                    // ones refresh their current path instead, when they are requested again.
                    phoneControlBuffer.Add(menuId, new DownloadView());
                    (phoneControlBuffer[menuId] as DownloadView).SetFileData();
                }
                else if (menuId == FileViewId)
                {
                    phoneControlBuffer.Add(menuId, new FileView());
                    (phoneControlBuffer[menuId] as FileView).SetFileData();
                }
                else if (menuId == ClipboardViewId)
                {
                    phoneControlBuffer.Add(menuId, new ClipboardView());
                }
            }
            else
            {
                if (menuId == DownloadViewId)
                {
                    (phoneControlBuffer[menuId] as DownloadView).RefreshCurrentFilePath();
                }
                else if (menuId == FileViewId)
                {
                    (phoneControlBuffer[menuId] as FileView).RefreshCurrentFilePath();
                }
            }

            // An unknown id, such as 5, is never added to the cache, so each request for it
            // returns a new empty UserControl.
            if (phoneControlBuffer.ContainsKey(menuId))
            {
                return phoneControlBuffer[menuId] as UserControl;
            }
            else
            {
                return new UserControl();
            }
        }

        /// <summary>
        /// After this runs, the next request for any view, including the home view, creates a fresh
        /// instance.
        /// </summary>
        public void ClearAllPhoneViewData()
        {
            HomeView = null;
            phoneControlBuffer.Clear();
            DataSource.Current.ClearEvents();
        }

        /// <summary>
        /// Ids other than the six known ones report nothing.
        /// </summary>
        private void ReportPhoneViewInfo(int menuId)
        {
            if (menuId == PicViewId)
            {
                Report.Message(ReportEvent.SIDEBAR_EVENT__PICTURE_CLICK);
            }
            else if (menuId == MusicViewId)
            {
                Report.Message(ReportEvent.SIDEBAR_EVENT__AUDIO_CLICK);
            }
            else if (menuId == VideoViewId)
            {
                Report.Message(ReportEvent.SIDEBAR_EVENT__VIDEO_CLICK);
            }
            else if (menuId == DownloadViewId)
            {
                Report.Message(ReportEvent.SIDEBAR_EVENT__DOWNLOAD_CLICK);
            }
            else if (menuId == FileViewId)
            {
                Report.Message(ReportEvent.SIDEBAR_EVENT__FILE_CLICK);
            }
            else if (menuId == ClipboardViewId)
            {
                Report.Message(ReportEvent.SIDEBAR_EVENT__CLIPBOARD_CLICK);
            }
        }
    }
}
