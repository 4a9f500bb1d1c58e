/*
 * Builds the attachment view and connects it to its data sources. It starts with an empty
 * attachment collection and a not-shared status, subscribes to the data service's download
 * progress, and attaches drag-and-drop handlers to the border so that dropped files enter the
 * shared add path through OnAccessoryBtnDrop. All four drag handlers accept only file drops and
 * only the copy effect.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using IxdaLia.IdeaPills.Core;
using IxdaLia.UICommon.Message;

namespace IxdaLia.IdeaPills.UI.View.AccessoryView
{
    public partial class AccessoryView : UserControl, INotifyPropertyChanged
    {
        public AccessoryView()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the change callback this assignment fires
            // sets accessoryListBox.ItemsSource.
            AccessoryInfos = new System.Collections.ObjectModel.ObservableCollection<AccessoryInfo>();
            CurrentSharedPillStatus = SharedPillStatus.ShareStatusNotShared;

            // Progress reports from the service update PercentDone on the matching listed item.
            IdeaPillDataService.Get().NotifyDownloadAttachmentProgress += new System.EventHandler<AttachmentTransferProgressArgs>(AccessoryView_NotifyDownloadAttachmentProgress);

            #region custom drag files
            this.border.DragEnter +=
                new DragEventHandler(DragEnterBtn);
            this.border.Drop +=
                new DragEventHandler(DropAddBtn);
            this.border.DragOver +=
                new DragEventHandler(DragOverBtn);
            this.border.DragLeave +=
                new DragEventHandler(DragLeaveBtn);
            #endregion
        }

        #region custom drag files
        /// <summary>
        /// Masking with AllowedEffects gives None when the drag source does not allow copying, so
        /// the cursor shows that a drop is not accepted.
        /// </summary>
        void DragEnterBtn(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effects = e.AllowedEffects & DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }

            e.Handled = true;
        }

        void DropAddBtn(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effects = e.AllowedEffects & DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }

            // Dropped paths reach OnAccessoryBtnDrop only when copying is allowed, and that method
            // applies the same 14-item limit as the add button.
            if (e.Effects == DragDropEffects.Copy)
            {
                var transferFilePaths = (string[])e.Data.GetData(DataFormats.FileDrop, false);
                if (transferFilePaths == null)
                {
                    return;
                }

                OnAccessoryBtnDrop(transferFilePaths);
            }

            e.Handled = true;
        }

        void DragOverBtn(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effects = e.AllowedEffects & DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }

            e.Handled = true;
        }

        /// <summary>
        /// Uses the same file-drop and copy checks as the other drag handlers and marks the event
        /// handled.
        /// </summary>
        void DragLeaveBtn(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effects = e.AllowedEffects & DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }

            e.Handled = true;
        }
        #endregion

    }
}
