/*
 * Shows one photo at a time as a WPF user control layered over the main photo view, and lets the
 * user page through the view model's CurrentDisplayPicture list, star, rotate, move, save or
 * delete it. DisplayPreviewImageView is the entry point. Each page step goes through
 * ShowCurrentPicture, which requests nearby thumbnails and shows the full local file when one
 * exists. Otherwise it shows the thumbnail and starts a 500 ms one-shot timer whose handler,
 * ResolveModelOpen, displays a cached copy or asks the device for one. CurrentIndex is 1-based,
 * and DataChange turns it into the enabled state of the previous and next buttons. Sync progress,
 * star and orientation events from SyncClient are subscribed on Loaded and dropped on Unloaded.
 */
using ContextMenus.Common;
using FileSync.Helpers;
using FileSync.Service;
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.ContextMenus;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Image;
using IxdaLia.DataContract;
using IxdaLia.DataContract.FileSync;
using IxdaLia.FileSync;
using IxdaLia.Infrastructure;
using IxdaLia.Modules.Picture.ViewModels;
using IxdaLia.PhoneSuiteResources.Loader;
using IxdaLia.UICommon.Controls;
using IxdaLia.UICommon.Controls.ZoomAndPan;
using SaveAsMenu;
using SingleDeleteCommands;
using StarTasks;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using FilePathHelper = IxdaLia.Infrastructure.FilePathHelper;

namespace IxdaLia.Loader
{
    /// <summary>
    /// SFPreviewImageView.xaml 的交互逻辑
    /// </summary>
    public partial class SFPreviewImageView : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Error overlay inside cententView; it is null whenever no overlay is shown, because
        /// ShowPreview and ResolveModelOpen remove it and clear the field before loading.
        /// </summary>
        private PictureLoadingErrorView m_pciPhotoLoadingErrorView;
        /// <summary>
        /// The photo on screen. Each page step, delete and sync callback replaces it, and the star,
        /// rotate, move and context menu handlers act on it.
        /// </summary>
        private BaseModel _currentModel;
        private SFModelType _modelType;
        private PhotoViewModel _viewModel;
        private int m_TotalCount;
        /// <summary>
        /// 1-based position of _currentModel in CurrentDisplayPicture. It is 0 after the list
        /// empties and when the selected item is not in the list.
        /// </summary>
        private int m_CurrentIndex;
        /// <summary>
        /// Shared one-shot timer that defers loading the full image; it is created on first use and
        /// then restarted instead of recreated.
        /// </summary>
        private Timer timer;
        /// <summary>
        /// Ids whose thumbnails have already been requested. The shown code only adds to it, so it
        /// decides whether a request counts as new or as a repeat.
        /// </summary>
        private List<int> _thumbnailIds;
        /// <summary>
        /// Backing field for photoEffect, created lazily by its getter.
        /// </summary>
        public BlurEffect _photoEffect;

        /// <summary>
        /// Raises a change notification on every set but does not call DataChange, so callers
        /// refresh the buttons themselves after changing the count.
        /// </summary>
        public int TotalCount
        {
            get { return m_TotalCount; }
            set
            {
                m_TotalCount = value;
                RaiseChange("TotalCount");
            }
        }
        /// <summary>
        /// Only a real change runs DataChange and notifies, so assigning the same value leaves the
        /// previous and next buttons as they were.
        /// </summary>
        public int CurrentIndex
        {
            get { return m_CurrentIndex; }
            set
            {
                if (m_CurrentIndex != value)
                {
                    m_CurrentIndex = value;
                    DataChange();
                    RaiseChange("CurrentIndex");
                }
            }
        }
        /// <summary>
        /// The control adds itself to MainPhotoView as soon as it is constructed. The Loaded
        /// subscriptions below are undone one for one in PreviewImageView_Unloaded.
        /// </summary>
        public SFPreviewImageView()
        {
            _thumbnailIds = new List<int>();
            InitializeComponent();
            Unloaded += PreviewImageView_Unloaded;
            Loaded += delegate
            {
                Messenger.Default.Register<object>(
                    "RemoveImageEnventer",
                    RemoveImage_Click);
                SyncClient.Instance.AddStarOrientationListener(OnStarAndOrientationChanged);
                SyncClient.Instance.ProgressChanged += SyncStatusProgressing;
                FileSyncInitizelized(SyncClient.Instance.GetSyncStatus());
            };
			WPFVisualTreeHelper.MainPhotoView.Children.Add(this);
            // Throttle forwards a click only after 300 ms with no further clicks, so a burst of
            // clicks runs the action once. The action runs on a timer thread, which is why IsStar
            // and RotateImage_Click use the dispatcher.
            Observable.FromEventPattern(btnCollect, "Click")
                .Throttle(TimeSpan.FromMilliseconds(300))
              .Subscribe(x => StarFileAction(null, null));
		   Observable.FromEventPattern(btnCollected, "Click")
				.Throttle(TimeSpan.FromMilliseconds(300))
		   .Subscribe(x => UnstarFileAction(null, null));

				Observable.FromEventPattern(btnRotation, "Click").Throttle(TimeSpan.FromMilliseconds(300)).Subscribe(x => RotateImage_Click(null, null));
        }
		/// <summary>
		/// BeginInvoke moves the button update onto the UI thread, because ProgressChanged may be
		/// raised from another thread.
		/// </summary>
		private void SyncStatusProgressing(object sender, SyncProgress e)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                FileSyncInitizelized(e.Status);
            }));
        }
        /// <summary>
        /// Delete is enabled only while sync is idle (None, Abort or Completed); any other status
        /// disables it and shows the SyncTooltip text. The tooltip is created once and then only
        /// shown or hidden.
        /// </summary>
        private void FileSyncInitizelized(FileSyncStatus status)
        {
            switch (status)
            {
                case FileSyncStatus.None:
                case FileSyncStatus.Abort:
                case FileSyncStatus.Completed:
                    btnRemove.IsEnabled = true;

                    var tooltipToHide = btnRemove.ToolTip as ToolTip;
                    if (tooltipToHide != null) tooltipToHide.Visibility = Visibility.Collapsed;
                    return;
                default:
                    btnRemove.IsEnabled = false;

                    var syncTooltip = btnRemove.ToolTip as ToolTip;
                    if (syncTooltip != null)
                    {
                        syncTooltip.Visibility = Visibility.Visible;
                        return;
                    }
                    syncTooltip = new ToolTip();
                    syncTooltip.Content = Application.Current.Resources["SyncTooltip"] as string;
                    btnRemove.ToolTip = syncTooltip;
                    return;
            }
        }
        /// <summary>
        /// Reacts only when the changed file's full path matches the photo on screen. It then
        /// copies the new star and orientation into the model and reloads the image with model type
        /// None, synchronously on the UI thread.
        /// </summary>
        private void OnStarAndOrientationChanged(string fullpath, bool newStar, uint newOrientation)
		{
			bool isSame = FilePathHelper.PathCompare(FilePathHelper.Combine(_currentModel.Path,
				new string[] { _currentModel.Name }),
				fullpath);
			if (isSame == true)
			{
				Application.Current.Dispatcher.Invoke(() =>
				{
					_currentModel.IsStar = newStar;
					_currentModel.Orientation = newOrientation;
                    ResolveModelOpen(_currentModel, SFModelType.None);
                    IsStar(newStar);
				});
			}
		}
        /// <summary>
        /// Reverses the three subscriptions made in the Loaded handler so SyncClient and the
        /// messenger stop calling into this control.
        /// </summary>
        private void PreviewImageView_Unloaded(object sender, RoutedEventArgs e)
        {
            Log.Message(string.Format("Photo PreviewImageView.Unloaded"));
			SyncClient.Instance.ProgressChanged -= SyncStatusProgressing;
			SyncClient.Instance.RemoveStarOrientationListener(OnStarAndOrientationChanged);
            Messenger.Default.Unregister<object>(
                "RemoveImageEnventer",
                RemoveImage_Click);
        }
        private void PreviewImageView_SizeChanged(object sender, SizeChangedEventArgs e)
        {

        }

      

        /// <summary>
        /// Sets up the preview for vm.SelectedItem and shows it. It hides the status bar info,
        /// which CloseWindow_Click restores. If any step throws, the control removes itself from
        /// MainPhotoView.
        /// </summary>
        public void DisplayPreviewImageView(SFModelType modelType, PhotoViewModel vm)
        {
            try
            {
                Messenger.Default.Send<bool>(false, "StatusBarInfoVisibility");
                _currentModel = vm.SelectedItem;
                // EXIF data is loaded before the model is handed to ImageDetail. The hard cast on
                // the next line throws for a model that is not SFImageInfo, and the catch then
                // closes the view.
                IxdaLia.Album.Core.AlbumHelper.LoadExifDataForImage(_currentModel as SFImageInfo, false);
                ImageDetail.Detais = (SFImageInfo)vm.SelectedItem;
                IsStar(_currentModel.IsStar);
                _modelType = modelType;
                _viewModel = vm;

                TotalCount = vm.CurrentDisplayPicture.Count;
                // IndexOf is 0-based, so the selected item at list position 3 gives CurrentIndex
                // 4. An item missing from the list gives -1 + 1 = 0.
                CurrentIndex = vm.CurrentDisplayPicture.IndexOf(_currentModel) + 1;
                // Called explicitly because the CurrentIndex setter skips DataChange when the
                // value did not change, and the TotalCount setter never calls it.
                DataChange();
                ShowCurrentPicture(1);
            }
            catch (Exception ex)
            {
                WPFVisualTreeHelper.MainPhotoView.Children.Remove(this); ;
            }

        }
        /// <summary>
        /// The previous photo sits at list position CurrentIndex - 2. A disabled entry is stepped
        /// onto without loading and shows the error overlay. An entry with no thumbnail yet only
        /// triggers a thumbnail request, and the view stays where it is.
        /// </summary>
        private void LastPicture_Click(object sender, RoutedEventArgs e)
        {
            if ((_viewModel.CurrentDisplayPicture[CurrentIndex - 2] as SFImageInfo).IsDisable)
            {
                CurrentIndex--;
                _currentModel = _viewModel.CurrentDisplayPicture[CurrentIndex - 1];
                ShowLoadingError();
            }
            else
            {
                if (_viewModel.CurrentDisplayPicture[CurrentIndex - 2].Thumbnail == null)
                {

                    RequestNearbyThumbnails(0);
                }
                else
                {
                    CurrentIndex = CurrentIndex - 1;
                    ShowCurrentPicture(0);
                }

            }
        }

        /// <summary>
        /// The next photo sits at list position CurrentIndex, one past the current one. It is
        /// handled the same way as LastPicture_Click but looks forward.
        /// </summary>
        private void NextPicture_Click(object sender, RoutedEventArgs e)
        {
            Log.Message("Next picture click");
            if ((_viewModel.CurrentDisplayPicture[CurrentIndex] as SFImageInfo).IsDisable)
            {
                CurrentIndex++;
                _currentModel = _viewModel.CurrentDisplayPicture[CurrentIndex - 1];
                ShowLoadingError();

            }
            else
            {
                if (_viewModel.CurrentDisplayPicture[CurrentIndex].Thumbnail == null)
                {

                    RequestNearbyThumbnails(1);
                }
                else
                {
                    CurrentIndex = CurrentIndex + 1;
                    ShowCurrentPicture(1);
                }

            }
        }
        /// <summary>
        /// actionCode picks the prefetch direction, with 0 meaning backward. When ShowPreview could
        /// only show a thumbnail, the timer restarts, so quick paging loads the full image just
        /// once, 500 ms after the last step. When the full file is already on screen, any pending
        /// load is cancelled.
        /// </summary>
        private void ShowCurrentPicture(int actionCode)
        {
            RequestNearbyThumbnails(actionCode);
            _currentModel = _viewModel.CurrentDisplayPicture[CurrentIndex - 1];
           
            IsStar(_currentModel.IsStar);

            if (ShowPreview(_currentModel, _modelType))
            {
                if (timer != null)
                {
                    timer.Stop();
                    timer.Start();
                    return;
                }
                timer = new Timer();

                timer.Elapsed += new ElapsedEventHandler(TimerWait_Elapsed);
                // AutoReset false makes the timer fire once per Start.
                timer.AutoReset = false;
                timer.Interval = 500;
                timer.Start();
            }
            else
            {
                if (timer != null)
                {
                    timer.Stop();
                }
            }
        }
        /// <summary>
        /// Elapsed runs on a thread-pool thread, so the load is queued on the dispatcher. It uses
        /// whatever _currentModel holds when the queued action runs.
        /// </summary>
        private void TimerWait_Elapsed(object sender, ElapsedEventArgs e)
        {
            Application.Current.Dispatcher.BeginInvoke(
                new Action(() => ResolveModelOpen(_currentModel, _modelType)));
            timer.Stop();


        }
        /// <summary>
        /// Loads the full image from the cache directory chosen by the model and its type.
        /// Screenshot and Snapshot cache entries are deleted first, so those types are always
        /// copied again from the device. A false result from CopyFromDevice, or any exception,
        /// shows the error overlay.
        /// </summary>
        private void ResolveModelOpen(BaseModel model, SFModelType modelType)
        {
            try
            {
                ReportHelper.OpenItemRecorder(modelType);
                if (m_pciPhotoLoadingErrorView != null)
                {
                    cententView.Children.Remove(m_pciPhotoLoadingErrorView);
                    m_pciPhotoLoadingErrorView = null;
                }
                if (model == null)
                {
                    return;
                }

                string cachePath = FileSyncHelper.GetModelDirectory(model, modelType);
                string path = System.IO.Path.Combine(cachePath, model.Name);
                if (File.Exists(path))
                {
                    if (modelType == SFModelType.Screenshot || modelType == SFModelType.Snapshot)
                    {
                        File.Delete(path);
                    }
                    else
                    {
                        // Casts to SFImageInfo for the orientation; a model of another type throws
                        // here and ends in the error overlay.
                        DisplayImage(path, null, ((SFImageInfo)model).Orientation);
                        return;
                    }
                }
                if (!IxdaLia.Album.Core.PhotoLocalSource.Instance.CopyFromDevice(modelType, new List<BaseModel>() { model }, cachePath))
                {
                    ShowLoadingError();
                }

            }
            catch
            {
                ShowLoadingError();
            }
        }
        /// <summary>
        /// Requests thumbnails for up to five photos on one side of the current one, so paging
        /// stays fast. direction == 0 looks backward and any other value looks forward. CurrentIndex is
        /// 1-based, so the current photo is at list position CurrentIndex - 1.
        /// </summary>
        private void RequestNearbyThumbnails(int direction)
        {
            // newIds collects ids requested for the first time; repeatIds collects ids that were
            // requested before but still have no thumbnail. The two sets go out as separate
            // requests.
            var newIds = new List<int>();
            var repeatIds = new List<int>();
            if (direction == 0)
            {
                int startIndex = 0;
                if (CurrentIndex > 5)
                {
                    // Example: CurrentIndex 8 gives startIndex 2, so j runs 6, 5, 4, 3, 2, which
                    // are the five photos before the current one. With CurrentIndex 1, j starts at
                    // -1 and the loop does nothing.
                    startIndex = CurrentIndex - 5 - 1;
                }
                for (int j = CurrentIndex - 2; j >= startIndex; j--)
                {
                    if (_viewModel.CurrentDisplayPicture[j].Thumbnail == null)
                    {
                        if (_thumbnailIds.Contains(_viewModel.CurrentDisplayPicture[j].Id))
                        {
                            // A repeated id at the farthest slot is not sent again unless that
                            // slot is the first item of the list.
                            if (j != startIndex || j == 0)
                            {
                                repeatIds.Add(_viewModel.CurrentDisplayPicture[j].Id);
                            }

                        }
                        else
                        {
                            _thumbnailIds.Add(_viewModel.CurrentDisplayPicture[j].Id);
                            newIds.Add(_viewModel.CurrentDisplayPicture[j].Id);
                        }
                    }

                }
            }
            else
            {
                int stopIndex = 0;
                // Example: CurrentIndex 4 in a list of 20 gives stopIndex 9, so j runs 4 to 8. In
                // a list of 6 the end caps stopIndex at 6, so only positions 4 and 5 are scanned.
                if (CurrentIndex + 5 > _viewModel.CurrentDisplayPicture.Count)
                {
                    stopIndex = _viewModel.CurrentDisplayPicture.Count;
                }
                else
                {
                    stopIndex = CurrentIndex + 5;
                }
                for (int j = CurrentIndex; j < stopIndex; j++)
                {
                    if (_viewModel.CurrentDisplayPicture[j].Thumbnail == null)
                    {
                        if (_thumbnailIds.Contains(_viewModel.CurrentDisplayPicture[j].Id))
                        {
                            // Mirrors the backward rule: the farthest slot is re-requested only
                            // when it is the last item of the list.
                            if (j != stopIndex - 1 || j == _viewModel.CurrentDisplayPicture.Count - 1)
                            {
                                repeatIds.Add(_viewModel.CurrentDisplayPicture[j].Id);
                            }

                        }
                        else
                        {
                            _thumbnailIds.Add(_viewModel.CurrentDisplayPicture[j].Id);
                            newIds.Add(_viewModel.CurrentDisplayPicture[j].Id);
                        }
                    }
                }
            }
            if (newIds.Count > 0)
            {
                _viewModel.RequestThumbnailWithId(newIds);
            }
            if (repeatIds.Count > 0)
            {
                _viewModel.RequestThumbnailWithId(repeatIds);
            }
        }

        /// <summary>
        /// Returns true when a later full load is still needed, which means only a thumbnail was
        /// shown or the model is not SFImageInfo. It returns false when the full file was displayed
        /// or the model is null.
        /// </summary>
        private bool ShowPreview(BaseModel model, SFModelType modelType)
        {
	        if (m_pciPhotoLoadingErrorView != null)
	        {
		       	cententView.Children.Remove(m_pciPhotoLoadingErrorView);
		       	m_pciPhotoLoadingErrorView = null;
	        }
	        if (model == null)
	        {
		       	return false;
	        }
            if (model is SFImageInfo)
            {
                // Leading slashes are trimmed because Path.Combine drops everything before a
                // rooted segment. With them trimmed, a Path of "/DCIM" ends up under
                // DevicePaths.RootDir.
                string path = Path.Combine(DevicePaths.RootDir, model.Path.TrimStart('/', '\\'), model.Name);
                if (File.Exists(path))
                {
                    DisplayImage(path, null, ((SFImageInfo)model).Orientation);
                    return false;
                }
                else
                {
                    DisplayImage(null, ((SFImageInfo)model).Thumbnail, ((SFImageInfo)model).Orientation);
                }

            }
            return true;
        }
        /// <summary>
        /// Shows either a file path or raw thumbnail bytes. A non-zero orientation rotates the
        /// bitmap. A multi-frame GIF goes to ImgObject1 and has rotation disabled, and every other
        /// image goes to ImgObject. Any exception returns at once and leaves whatever was already
        /// set.
        /// </summary>
        private void DisplayImage(string path, byte[] source = null, uint orientation = 0)
        {
            try
	        {
	           	var image = new BitmapImage();
	           	image.BeginInit();
	           	if (path != null)
	           	{
		       		image.UriSource = new Uri(path);
		       		ImgObject.Effect = null;
	           	}
	           	else
	           	{
		       		MemoryStream ms = new MemoryStream(source);
		       		image.StreamSource = ms;
		       		ImgObject.Effect = null;
	           	}
                // OnLoad decodes the whole image at EndInit, so neither the file nor the memory
                // stream is needed after this call.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.EndInit();
		     
	           // A rotated image is always shown as a still bitmap, even for an animated GIF.
	           if (orientation!=0)
	           {
		       		TransformedBitmap tb = new TransformedBitmap();
		       		tb.BeginInit();
		       		tb.Source = image;
		       		RotateTransform transform = new RotateTransform(orientation);
		       		tb.Transform = transform;
		       		tb.EndInit();
		       		ImgObject.Source = tb;
		       		btnRotation.IsEnabled = true;
		       		ImgObject1.Visibility = Visibility.Collapsed;
		       		ImgObject.Visibility = Visibility.Visible;
	           }

	           else if (path != null && path.ToLower().Contains(".gif"))
                {


                    using (System.Drawing.Image gif = System.Drawing.Image.FromFile(path))
                    {

                        FrameDimension dimension = new FrameDimension(gif.FrameDimensionsList[0]);
                        int frameCount = gif.GetFrameCount(dimension);
                        // Only GIFs with more than one frame take the animated path; a
                        // single-frame GIF is shown like any other bitmap.
                        if (frameCount > 1)
                        {

                            using (new Bitmap(path))
                            {

                                btnRotation.IsEnabled = false;

                                ImgObject1.Source = new Uri(path);
                                ImgObject1.Visibility = Visibility.Visible;

                              

                                ImgObject.Visibility = Visibility.Collapsed;

                            }
                        }
                        else
                        {
                         
                            ImgObject1.Visibility = Visibility.Collapsed;
                            ImgObject.Visibility = Visibility.Visible;
                            ImgObject.Source = image;
                            btnRotation.IsEnabled = true;
                         
                        }
                    }




                }
                else
                {
                
                    ImgObject.Source = image;
                    btnRotation.IsEnabled = true;
                
                    ImgObject1.Visibility = Visibility.Collapsed;
                    ImgObject.Visibility = Visibility.Visible;


                }
		
         
                // Fits the new image to the zoom control and takes focus so the arrow and Delete
                // keys reach this view.
                ZoomAndPanControl.FitCommand.Execute(null);
				this.Focus();
	        }
               	catch (System.Exception)
	        {
		       	return;
	        }
        }
        /// <summary>
        /// Adds the overlay only when it is not already a child. On first use the field is null,
        /// Contains returns false, and a new overlay is created spanning three grid columns.
        /// </summary>
        private void ShowLoadingError()
        {
            if (!cententView.Children.Contains(m_pciPhotoLoadingErrorView))
            {
                m_pciPhotoLoadingErrorView = new PictureLoadingErrorView();
                cententView.Children.Add(m_pciPhotoLoadingErrorView);
                Grid.SetColumnSpan(m_pciPhotoLoadingErrorView, 3);
            }
        }
        /// <summary>
        /// When the media element reaches the end, this moves its position 1 ms further.
        /// </summary>
        private void ImgObject1_MediaEnded(object sender, RoutedEventArgs e)
        {
            (sender as MediaElement).Position = (sender as MediaElement).Position.Add(TimeSpan.FromMilliseconds(1));

        }

        /// <summary>
        /// Undoes DisplayPreviewImageView: shows the status bar info again, detaches the key
        /// handler from the host window, removes the control and sends ClosedPreviewImageView. It
        /// is also called with null arguments from code.
        /// </summary>
        private void CloseWindow_Click(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Send<bool>(true, "StatusBarInfoVisibility");
            var window = Window.GetWindow(this);
            if (window != null)
            {
                window.PreviewKeyDown -= Window_PreviewKeyDown;
            }
            WPFVisualTreeHelper.MainPhotoView.Children.Remove(this);
            Messenger.Default.Send<bool>(true, "ClosedPreviewImageView");
        }

       /// <summary>
       /// Example: with one photo, CurrentIndex 1 equals TotalCount 1, so both buttons are
       /// disabled.
       /// </summary>
       void DataChange()
        {
            if (m_CurrentIndex == 1)
            {
                lastPicture.IsEnabled = false;
            }
            else
            {
                lastPicture.IsEnabled = true;
            }
            if (m_CurrentIndex == m_TotalCount)
            {
                nextPicture.IsEnabled = false;
            }
            else
            {
                nextPicture.IsEnabled = true;
            }
        }

        /// <summary>
        /// A Gaussian blur with radius 8, created on first read and then reused.
        /// </summary>
        public BlurEffect photoEffect
        {

            get
            {
                if (_photoEffect == null)
                {
                    _photoEffect = new BlurEffect()
                    {
                        KernelType = KernelType.Gaussian,
                        Radius = 8d,
                        RenderingBias = RenderingBias.Performance
                    };
                }
                return _photoEffect;
            }
        }

        private void DeleteImage_Click(object sender, RoutedEventArgs e)
        {
            var command = new DeleteSingleCommand(_currentModel);
            command.Execute();
            DeleteSelectedImageView();
        }
        /// <summary>
        /// Broadcasts the removal, rereads the list size, then picks what to show next. Example
        /// with 5 photos: deleting photo 5 leaves 4, and index 5 drops to 4. Deleting photo 4
        /// leaves index 4, which now holds the former fifth photo. When one photo remains, it is
        /// loaded directly at index 1.
        /// </summary>
        void DeleteSelectedImageView()
        {
         
            Messenger.Default.Send<List<BaseModel>>(new List<BaseModel>() { _currentModel }, "deleteSelectedItemFromUI");

            // A list that is null, empty or starts with a directory counts as having no photos
            // left, which closes the preview.
            if (_viewModel.CurrentDisplayPicture == null || _viewModel.CurrentDisplayPicture.Count == 0 || _viewModel.CurrentDisplayPicture[0].IsDirectory == true)
            {
                TotalCount = 0;
            }
            else
            {
                TotalCount = _viewModel.CurrentDisplayPicture.Count;
            }
            if (TotalCount == 0)
            {
                CurrentIndex = 0;
                CloseWindow_Click(null, null);
            }
            else if (CurrentIndex >= TotalCount)
            {
                if (TotalCount!=1)
                {
                    if (CurrentIndex!=TotalCount)
                    {
                        CurrentIndex = CurrentIndex - 1;
                    }
                   
                    // Called explicitly because CurrentIndex may not have changed, and then its
                    // setter would not refresh the buttons.
                    DataChange();
                    ShowCurrentPicture(0);
                }
                else
                {
                    CurrentIndex = 1;
                    DataChange();
                  _currentModel=  _viewModel.CurrentDisplayPicture.LastOrDefault();
                    ResolveModelOpen(_currentModel, _modelType);
                }

            
            }
           
          
            else
            {
                // The current index now holds the photo that followed the deleted one, so it is
                // shown and thumbnails are prefetched forward.
                ShowCurrentPicture(1);
            }

        }
        /// <summary>
        /// Closes the whole preview; key handler removal happens inside CloseWindow_Click.
        /// </summary>
        public void UnregisterPreviewKeyDown()
        {
            CloseWindow_Click(null, null);
        }
   
        private void PreviewImageView_Loaded(object sender, RoutedEventArgs e)
        {
            // Removing before adding keeps a single subscription even if Loaded fires more than
            // once.
            this.PreviewKeyDown -= Window_PreviewKeyDown;
            this.PreviewKeyDown += Window_PreviewKeyDown;

            ZoomAndPanControl.Focus();
        }

        private void theGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Maps Left, Right and Delete to KeyDownAction. Every key is marked handled, including
        /// keys it does not act on.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {

            if (e.Key == Key.Return)
            {
                e.Handled = true;
            }
            if (e.Key == Key.Left)
            {
                KeyDownAction(0);
            }
            if (e.Key == Key.Right)
            {
                KeyDownAction(1);
            }
            if (e.Key == Key.Delete)
            {
                KeyDownAction(2);
            }

            e.Handled = true;

        }
        /// <summary>
        /// 0 是向前翻页1是向后翻页2是删除
        /// </summary>
        /// <param name="keyNo"></param>
        public void KeyDownAction(int keyNo)
        {
            // These bounds checks stop paging past either end, because LastPicture_Click and
            // NextPicture_Click index the list without their own checks. Delete has no such guard.
            if (keyNo == 0)
            {
                if (m_CurrentIndex > 1)
                {
                    LastPicture_Click(null, null);
                }
            }
            else if (keyNo == 1)
            {
                if (m_CurrentIndex < m_TotalCount)
                {
                    NextPicture_Click(null, null);
                }
            }
            else if (keyNo == 2)
            {
                DeleteImage_Click(null, null);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 触发PropertyChanged  
        /// </summary>    
        /// <param name="PropertyName">参数名</param> 
        public void RaiseChange(string PropertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }
        /// <summary>
        /// Rotates the displayed bitmap a further 90 degrees and stores the new orientation as (old
        /// + 90) % 360; for example, 270 becomes 0. The work runs inside Dispatcher.Invoke because
        /// the throttled click calls this from a timer thread. Errors are only logged.
        /// </summary>
        private void RotateImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {

				uint orientation = 0;
                this.Dispatcher.Invoke(() => {
                    TransformedBitmap tb = new TransformedBitmap();
                    tb.BeginInit();
                    BitmapSource source = (BitmapSource)ImgObject.Source;
                    tb.Source = source;
                    RotateTransform transform = new RotateTransform(90);
                    tb.Transform = transform;
                    tb.EndInit();
                    ImgObject.Source = tb;


                    orientation = _currentModel.Orientation;
                    orientation = orientation + 90;
                    orientation = orientation % 360;
                });
                
                _currentModel.Orientation = orientation;
                // The orientation is sent to SyncClient using the model's device-side path, not
                // the local cache path.
                OperationeOrientation(Infrastructure.FilePathHelper.Combine(_currentModel.Path,
                    new string[] {_currentModel.Name}) , orientation);
            }
            catch (Exception ex)
            {
                Log.Message(string.Format("Image Rotate error:{0}", ex.Message));
            }
        }

        private void OperationeOrientation(string filePath, uint orientation)
        {
            

			SyncClient.Instance.SetOrientation(filePath, orientation);
	
        }

        /// <summary>
        /// Points the move menu at the current photo and lets the view model decide which albums it
        /// can move to.
        /// </summary>
        private void MoveImage_Click(object sender, RoutedEventArgs e)
        {

            moveMenu.Source = _currentModel as SFImageInfo;
            moveMenu.SetCanMoveAlbum(_viewModel);
        }
        /// <summary>
        /// Handler for the "RemoveImageEnventer" message. It closes the move popup and drops the
        /// current photo from the preview the same way delete does, without running the delete
        /// command.
        /// </summary>
        private void RemoveImage_Click(object o)
        {
            movePicturePopup.IsOpen = false;
            DeleteSelectedImageView();
        }
        /// <summary>
        /// Runs the star task and then updates the buttons and the model flag, which is also what
        /// OnStarAndOrientationChanged checks later.
        /// </summary>
        private void StarFileAction(object sender, RoutedEventArgs e)
        {
            var starTask = new StarItemsTask(new List<BaseModel>() { _currentModel as SFImageInfo }, true);
            starTask.Execute();
            IsStar(true);
            _currentModel.IsStar= true;
        }
        private void UnstarFileAction(object sender, RoutedEventArgs e)
        {
            var starTask = new StarItemsTask(new List<BaseModel>() { _currentModel as SFImageInfo }, false);
            starTask.Execute();
            IsStar(false);
            _currentModel.IsStar = false;
        }

        #region IsStar
       
        /// <summary>
        /// Uses Dispatcher.Invoke because the throttled star and unstar clicks call this from a
        /// timer thread. Exactly one of the two star buttons is visible afterwards.
        /// </summary>
        private void IsStar(bool isStar)
        {
            Dispatcher.Invoke(() =>
            {
                if (isStar)
                {
                    btnCollect.Visibility = Visibility.Collapsed;
                    btnCollected.Visibility = Visibility.Visible;
                }
                else
                {
                    btnCollect.Visibility = Visibility.Visible;
                    btnCollected.Visibility = Visibility.Collapsed;
                }

            });
        }
        #endregion


        /// <summary>
        /// The items are rebuilt on every open so Save As and Delete always act on the photo
        /// currently shown.
        /// </summary>
        private void ContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            var menu = sender as ContextMenu;
            menu.Items.Clear();
            var saveAsItem = new SaveAsMenuItem(_currentModel);
            menu.Items.Add(saveAsItem);


            MenuItem deleteItem = new SyncAwareMenuItem();
            deleteItem.Header = Application.Current.Resources["MenuDelete"] as string;
            deleteItem.Click += DeleteImage_Click;
            menu.Items.Add(deleteItem);
        }

        /// <summary>
        /// The border is shown at 0.12 opacity only when it is wider than 20 pixels; narrower, it
        /// is fully transparent.
        /// </summary>
        private void _border_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (e.NewSize.Width > 20)
                this._border.Opacity = 0.12;
            else
                this._border.Opacity = 0;
        }

      

	}
}
