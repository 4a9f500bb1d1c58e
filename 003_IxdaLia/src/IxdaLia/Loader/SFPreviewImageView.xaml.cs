/*
 * Shows a full-size preview of one picture from the view model's list of displayed pictures, with
 * previous and next navigation, delete, copy and keyboard handling. DisplayPreviewImageView sets
 * the 1-based CurrentIndex and TotalCount, then Action requests missing neighbour thumbnails and
 * shows either the cached full file or the thumbnail. When only the thumbnail was shown, a 500 ms
 * one-shot timer later runs SetPicView on the UI dispatcher, which shows the cached file or copies
 * it from the device and shows it when the copy completes. selectModel holds the item being shown
 * and is read by that delayed load. The control adds itself to RightView when constructed and
 * removes itself on close.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows;
using System.Collections.Generic;
using IxdaLia.Core.Enum;
using GalaSoft.MvvmLight.Messaging;
using IxdaLia.Core.Model;
using IxdaLia.Infrastructure;
using IxdaLia.Infrastructure.Common;
using IxdaLia.PhoneSuiteResources.Loader;
using System.Windows.Input;
using System.Windows.Controls;
using System.IO;
using IxdaLia.Core.Model.Image;
using System.Windows.Media.Imaging;
using IxdaLia.ContextMenus;
using IxdaLia.Communicator.Data;
using IxdaLia.UICommon.Controls;
using System.Windows.Controls.Primitives;
using System.Drawing;
using XamlAnimatedGif;
using System.Drawing.Imaging;
using System.Timers;
using IxdaLia.Modules.Picture.ViewModels;
using System.Threading;
using System.Linq;
using IxdaLia.UI.Infrastructure.Extensions;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
namespace IxdaLia.Loader
{
    /// <summary>
    /// SFPreviewImageView.xaml 的交互逻辑
    /// </summary>
    public partial class SFPreviewImageView : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Error overlay placed in cententView; null when none is shown, and LoadPicture and
        /// SetPicView remove it before showing another picture.
        /// </summary>
        PictureLoadingErrorView errLayer;
        /// <summary>
        /// Item currently shown; the delayed timer load reads this field when it runs, so it
        /// follows the latest navigation rather than the item current when the timer started.
        /// </summary>
        BaseModel selectModel;
        SFModelType modelType;
        PhotoViewModel _vm;
        private int _totalCount;
        public int TotalCount
        {
            get { return _totalCount; }
            set { _totalCount = value; RaiseChange("TotalCount"); }
        }
        private int _selectIndex;
        /// <summary>
        /// 1-based position: the item shown is at list position CurrentIndex - 1, and 0 only after
        /// every picture was deleted.
        /// </summary>
        public int CurrentIndex
        {
            get
            {
                return _selectIndex;
            }
            set
            {
                // Only a real change updates the button states and notifies bindings.
                if (_selectIndex != value)
                {
                    _selectIndex = value;
                    IconEnableChanged();
                    RaiseChange("CurrentIndex");
                }
            }
        }
        /// <summary>
        /// One-shot 500 ms timer, created on first use in Action and restarted on every navigation,
        /// so quick stepping defers the full-size load until the user pauses.
        /// </summary>
        private System.Timers.Timer timer;
        /// <summary>
        /// Replaced with a new source on every SetPicView call; being static, it is shared by all
        /// instances of the view.
        /// </summary>
        private static CancellationTokenSource cancellation;
        /// <summary>
        /// Ids whose thumbnails this view has already requested; PhotoIdList uses it to split first
        /// requests from repeated ones.
        /// </summary>
        private List<int> photoIds;
        public BlurEffect _photoEffect;
        /// <summary>
        /// Constructing the view already puts it on screen in RightView; the Unloaded handler
        /// removes the key handler that OnLoad adds, so each load and unload pair leaves at most
        /// one subscription.
        /// </summary>
        public SFPreviewImageView()
        {
            photoIds = new List<int>();
            InitializeComponent();
            WPFVisualTreeHelper.RightView.Children.Add(this);
            Unloaded += (s, e) =>
            {
                PreviewKeyDown -= SFPreviewImageView_PreviewKeyDown;
            };
        }
        private void border_SizeChanged(object sender, SizeChangedEventArgs e)
        {

        }
        /// <summary>
        /// Entry point that binds the view to a view model and shows its selected item; any
        /// exception during setup removes the view from RightView again.
        /// </summary>
        public void DisplayPreviewImageView(SFModelType modelType, PhotoViewModel vm)
        {
            try
            {
                //屏蔽窗口切换的快捷键
                Messenger.Default.Send<bool>(false, Constants.KeyOperationManagerMessageToken);
                selectModel = vm.SelectedItem;
                this.modelType = modelType;
                this._vm = vm;
                TotalCount = vm.CurrentDisplayPicture.Count;
                // IndexOf is 0-based, so a selected item at list position 3 gives CurrentIndex 4.
                CurrentIndex = vm.CurrentDisplayPicture.IndexOf(selectModel) + 1;
                // Called directly because the CurrentIndex setter skips it when the index is
                // unchanged while TotalCount may have changed.
                IconEnableChanged();
                // Direction 1 makes the thumbnail prefetch look forward from the opened picture.
                Action(1);
            }
            catch
            {
                WPFVisualTreeHelper.RightView.Children.Remove(this);
            }
        }
        /// <summary>
        /// The previous item sits at list position CurrentIndex - 2. A disabled item is stepped to
        /// and shown as the error page without loading; an item without a thumbnail only triggers a
        /// backward thumbnail request and the index stays put; otherwise the view steps back and
        /// loads.
        /// </summary>
        private void lastPicture_Click(object sender, RoutedEventArgs e)
        {
            if ((_vm.CurrentDisplayPicture[CurrentIndex - 2] as SFImageInfo).IsDisable)
            {
                CurrentIndex--;
                selectModel = _vm.CurrentDisplayPicture[CurrentIndex - 1];
                ShowErrorPage();
            }
            else if (_vm.CurrentDisplayPicture[CurrentIndex - 2].Thumbnail == null)
            {
                PhotoIdList(0);
            }
            else
            {
                CurrentIndex--;
                Action(0);
            }
        }
        /// <summary>
        /// Because CurrentIndex is 1-based, list position CurrentIndex is the next item; the three
        /// cases mirror lastPicture_Click in the forward direction.
        /// </summary>
        private void nextPicture_Click(object sender, RoutedEventArgs e)
        {
            if ((_vm.CurrentDisplayPicture[CurrentIndex] as SFImageInfo).IsDisable)
            {
                CurrentIndex++;
                selectModel = _vm.CurrentDisplayPicture[CurrentIndex - 1];
                ShowErrorPage();
            }
            else if (_vm.CurrentDisplayPicture[CurrentIndex].Thumbnail == null)
            {
                PhotoIdList(1);
            }
            else
            {
                CurrentIndex++;
                Action(1);
            }
        }
        /// <summary>
        /// Direction 0 prefetches thumbnails backward, 1 forward. LoadPicture returns true when
        /// only a thumbnail or nothing was shown, so the timer is restarted to fetch the full file;
        /// false means the full file is already on screen, so a pending timer is stopped to keep an
        /// earlier load from replacing it.
        /// </summary>
        void Action(int direction)
        {
            PhotoIdList(direction);
            selectModel = _vm.CurrentDisplayPicture[CurrentIndex - 1];
            if (LoadPicture(selectModel, modelType))
            {
                if (timer != null)
                {
                    timer.Stop();
                    timer.Start();
                }
                else
                {
                    timer = new System.Timers.Timer();
                    timer.Elapsed += Timer_Elapsed;
                    timer.AutoReset = false;
                    timer.Interval = 500;
                    timer.Start();
                }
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
        /// The elapsed event runs off the UI thread, so the load is queued on the application
        /// dispatcher and uses selectModel as it is when the queued delegate runs.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                SetPicView(selectModel, modelType);
            }));
            timer.Stop();
        }
        /// <summary>
        /// Records the opening, then shows the cached full file or copies it from the device into
        /// the cache. Cached Gif and Webp files are deleted and copied again, while other types are
        /// shown straight from the cache. Failure of the copy call is only logged; any other
        /// exception shows the error page.
        /// </summary>
        private void SetPicView(BaseModel model, SFModelType type)
        {
            try
            {
                ReportHelper.OpenItemRecorder(type);
                if (errLayer != null)
                {
                    cententView.Children.Remove(errLayer);
                    errLayer = null;
                }
                if (model == null) return;

                var cachePath = FileOperationHelper.getCachePath(model, type);
                string localFilePath = Path.Combine(cachePath, FilePathHelper.GetFileName(model.Path));
                if (File.Exists(localFilePath))
                {
                    if (type == SFModelType.Gif || type == SFModelType.Webp)
                    {
                        File.Delete(localFilePath);
                    }
                    else
                    {
                        InputParamsAndDisplay(localFilePath);

                        return;
                    }
                }
                var copyProgress = new Progress<ProgressArgs>();
                string lastFileName = null;
                cancellation = new CancellationTokenSource();
                copyProgress.ProgressChanged += (s, x) =>
                {
                    // While ProcessHelper reports cancellation, progress is ignored until a
                    // completed file has been seen.
                    if (string.IsNullOrWhiteSpace(lastFileName) && ProcessHelper.cancelled)
                        return;

                    // Only a finished transfer counts: CurrentSize has reached a positive
                    // TotalSize.
                    if (x.CurrentSize >= x.TotalSize && x.TotalSize > 0)
                    {
                        lastFileName = x.Text;
                        if (File.Exists(localFilePath))
                        {
                            // The file is shown only if the user is still on an item whose Name
                            // matches the file name without its extension, so a copy finishing
                            // after navigation does not replace the newer picture.
                            if (selectModel.Name == FilePathHelper.GetFileNameWithoutExtension(localFilePath))
                            {
                                InputParamsAndDisplay(localFilePath);
                            }
                        }
                        else
                        {
                            Log.Message(string.Format("File Transfer SFPreviewImageView.xaml.cs SetPicView local file path is not existed Error !"));
                        }
                    }
                }; var token = cancellation.Token;
                try
                {
                    // The progress handler is set on the data source before the copy starts, so
                    // the copy reports into the handler above.
                    DataSource.Current.CurFileDownloadProgress = copyProgress;
                    DataSource.Current.CopyFromDevice(type, new List<BaseModel> { model }, cachePath, overWriteAll: true, displayProgress: true);

                }
                catch (Exception ex)
                {
                    Log.Message(string.Format("File Transfer SFPreviewImageView.xaml.cs SetPicView try-catch exception ({0}) !", ex.Message));
                    return;
                }
            }
            catch
            {
                ShowErrorPage();
            }
        }
        /// <summary>
        /// Collects ids of items without thumbnails in a window of up to five neighbours and
        /// requests them, new ids and already-requested ids in separate calls. Backward with
        /// CurrentIndex 10: startId 4, positions 8 down to 4. With CurrentIndex 5, 5 - 5 is not
        /// above 0, so startId is 0 and positions 3 to 0 are checked.
        /// </summary>
        private void PhotoIdList(int direction)
        {
            List<int> photoIDlist = new List<int>();
            List<int> repeatedPhotoIdList = new List<int>();
            if (direction == 0)
            {
                int startId = 0;
                if (CurrentIndex - 5 > 0)
                {
                    startId = CurrentIndex - 5 - 1;
                }
                for (int i = CurrentIndex - 2; i >= startId; i--)
                {
                    if (_vm.CurrentDisplayPicture[i].Thumbnail == null)
                    {
                        if (!photoIds.Contains(_vm.CurrentDisplayPicture[i].Id))
                        {
                            photoIds.Add(_vm.CurrentDisplayPicture[i].Id);
                            photoIDlist.Add(_vm.CurrentDisplayPicture[i].Id);
                        }
                        else
                        {
                            // An already-requested id is asked for again except at the far edge of
                            // the window, unless that edge is the first item in the list.
                            if (i != startId || i == 0)
                            {
                                repeatedPhotoIdList.Add(_vm.CurrentDisplayPicture[i].Id);
                            }
                        }
                    }
                }
            }
            else
            {
                int endId = 0;
                // Forward with CurrentIndex 10 and 100 items gives endId 15, positions 10 to 14;
                // with 12 items endId is 12, positions 10 and 11.
                if (CurrentIndex + 5 > _vm.CurrentDisplayPicture.Count)
                {
                    endId = _vm.CurrentDisplayPicture.Count;
                }
                else
                {
                    endId = CurrentIndex + 5;
                }
                for (int j = CurrentIndex; j < endId; j++)
                {
                    if (_vm.CurrentDisplayPicture[j].Thumbnail == null)
                    {
                        if (!photoIds.Contains(_vm.CurrentDisplayPicture[j].Id))
                        {
                            photoIds.Add(_vm.CurrentDisplayPicture[j].Id);
                            photoIDlist.Add(_vm.CurrentDisplayPicture[j].Id);
                        }
                        else
                        {
                            // The same edge rule as backward: the last position checked is not
                            // repeated unless it is the last item in the list.
                            if (j != endId - 1 || j == _vm.CurrentDisplayPicture.Count - 1)
                            {
                                repeatedPhotoIdList.Add(_vm.CurrentDisplayPicture[j].Id);
                            }
                        }
                    }
                }
            }
            //添加新请求
            if (photoIDlist.Count > 0)
            {
                _vm.RequestThumbnailWithId(photoIDlist);
            }
            if (repeatedPhotoIdList.Count > 0)
            {
                _vm.RequestThumbnailWithId(repeatedPhotoIdList);
            }
        }
        /// <summary>
        /// Shows the best image available right away. A readable cached file is displayed and false
        /// is returned, since no later load is needed; otherwise the thumbnail bytes are shown with
        /// their orientation and true asks the caller to start the delayed full load. A null model
        /// returns false; a model that is not SFImageInfo shows nothing and returns true.
        /// </summary>
        private bool LoadPicture(BaseModel model, SFModelType type)
        {
            if (errLayer != null)
            {
                cententView.Children.Remove(errLayer);
                errLayer = null;
            }
            if (model == null) return false;
            if (model is SFImageInfo)
            {
                var cachePath = FileOperationHelper.getCachePath(model, type);
                string localFilePath = Path.Combine(cachePath, FilePathHelper.GetFileName(model.Path));
                // A cached file that fails to decode is deleted by ValidateFileExist, so the
                // thumbnail is shown and the file is copied again later.
                if (File.Exists(localFilePath) && ValidateFileExist(localFilePath))
                {
                    InputParamsAndDisplay(localFilePath);
                    return false;
                }
                else
                {
                    InputParamsAndDisplay(null, ((SFImageInfo)model).Thumbnail, ((SFImageInfo)model).Orientation);
                }
            }

            return true;
        }
        /// <summary>
        /// Decodes the file with System.Drawing to prove it is a readable image; on any failure the
        /// file is deleted and false returned. The bitmap is disposed at once, releasing the file.
        /// </summary>
        private bool ValidateFileExist(string localFilePath)
        {
            try
            {
                using (Bitmap bitmap = new Bitmap(localFilePath))
                {
                    if (bitmap == null)
                    {
                        throw new Exception(string.Format("load file is null,localFilePath:{0}", localFilePath));
                    }
                }
            }
            catch
            {
                File.Delete(localFilePath);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Displays either a file path or thumbnail bytes. The shown calls always pass files with
        /// orientation 0, so rotation only applies to thumbnails. Any exception is swallowed and
        /// the previous image stays on screen.
        /// </summary>
        private void InputParamsAndDisplay(string filePath, byte[] pictureBytes = null, uint orientation = 0)
        {
            try
            {
                BitmapImage bitImg = new BitmapImage();
                bitImg.BeginInit();
                if (filePath != null)
                {
                    bitImg.UriSource = new Uri(filePath);
                    // Clears any effect on the image, such as a blur, before the new picture
                    // appears.
                    ImgObject.Effect = null;
                }
                else
                {
                    MemoryStream ms = new MemoryStream(pictureBytes);
                    bitImg.StreamSource = ms;
                    ImgObject.Effect = null;
                }

                // OnLoad reads the whole image during EndInit, so the cached file is not held open
                // and can be deleted or replaced later.
                bitImg.CacheOption = BitmapCacheOption.OnLoad;
                bitImg.EndInit();
                if (orientation != 0)
                {
                    TransformedBitmap tb = new TransformedBitmap();
                    tb.BeginInit();
                    tb.Source = bitImg;
                    // The orientation value is used directly as the rotation angle in degrees.
                    RotateTransform rotate = new RotateTransform(orientation);
                    tb.Transform = rotate;
                    tb.EndInit();
                    ImgObject.Source = tb;
                }
                else
                {
                    //支持gif动图
                    if (filePath != null && filePath.ToLower().Contains(".gif"))
                    {
                        using (var gif = System.Drawing.Image.FromFile(filePath))
                        {
                            // Counts frames in the first frame dimension to tell animated gifs
                            // from still ones.
                            var dimension = new FrameDimension(gif.FrameDimensionsList[0]);
                            int frameCount = gif.GetFrameCount(dimension);
                            if (frameCount > 1)    //帧数大于1的gif动图
                            {
                                // Animated gifs are re-encoded into memory and handed to
                                // XamlAnimatedGif; Position is reset to 0 so the animation reads
                                // from the start of the stream.
                                using (var bitmap = new Bitmap(filePath))
                                {
                                    var ms = new MemoryStream();
                                    bitmap.Save(ms, ImageFormat.Gif);
                                    ms.Position = 0;
                                    AnimationBehavior.SetSourceStream(ImgObject, ms);
                                }
                            }
                            else
                            {
                                ImgObject.Source = bitImg;
                            }
                        }


                    }
                    else
                    {
                        ImgObject.Source = bitImg;
                    }
                }
                // Fits the new image to the viewport, then takes focus so arrow and Delete keys
                // reach the key handler.
                ZoomAndPanControl.FitCommand.Execute(null);
                this.Focus();
            }
            catch { }
        }
        /// <summary>
        /// Adds a new overlay only when the current one is not already in the view; with errLayer
        /// null the Contains check fails, so a fresh overlay is added, spanning 3 columns.
        /// </summary>
        private void ShowErrorPage()
        {
            if (!cententView.Children.Contains(errLayer))
            {
                errLayer = new PictureLoadingErrorView();
                cententView.Children.Add(errLayer);
                Grid.SetColumnSpan(errLayer, 3);
            }

        }
        /// <summary>
        /// Closes the preview: true re-enables the shortcuts that DisplayPreviewImageView turned
        /// off, the window-level key handler is removed, the view leaves RightView, and
        /// ShowUSBViewIndex is sent. Internal callers pass null arguments.
        /// </summary>
        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Send<bool>(true, Constants.KeyOperationManagerMessageToken);

            var window = Window.GetWindow(this);
            if (window != null)
                window.PreviewKeyDown -= SFPreviewImageView_PreviewKeyDown;
            WPFVisualTreeHelper.RightView.Children.Remove(this);
            Messenger.Default.Send<bool>(true, MKConstant.ShowUSBViewIndex);
        }
        /// <summary>
        /// With 1 of 1 both buttons are disabled; with 1 of 5 only previous is disabled.
        /// </summary>
        private void IconEnableChanged()
        {
            if (_selectIndex == 1)
            {
                lastPicture.IsEnabled = false;
            }
            else
            {
                lastPicture.IsEnabled = true;
            }
            if (_selectIndex == _totalCount)
            {
                nextPicture.IsEnabled = false;
            }
            else
            {
                nextPicture.IsEnabled = true;
            }
        }
        /// <summary>
        /// Gaussian blur of radius 8, created on first read and then reused.
        /// </summary>
        public BlurEffect photoEffect
        {
            get
            {

                if (_photoEffect == null)
                {
                    _photoEffect = new BlurEffect
                    {
                        KernelType = KernelType.Gaussian,
                        Radius = 8.0,
                        RenderingBias = RenderingBias.Performance
                    };

                }
                return _photoEffect;
            }
        }

        private event Action<List<BaseModel>> CancelRequestThumbnail;
        /// <summary>
        /// Deletes the shown picture from the device when both helper calls succeed, hides its
        /// thumbnail, removes it from the list and picks what to show next. Viewing 5 of 5:
        /// TotalCount 4, CurrentIndex drops to 4. Viewing 4 of 5: CurrentIndex stays 4, now the
        /// former fifth picture. Viewing 2 of 5: the item shifted into position 2 is loaded
        /// forward.
        /// </summary>
        private void CloseClick(object sender, RoutedEventArgs e)
        {
            if (FileOperationHelper.IsDeleteFileFromDevice(SFModelType.PictureType, 1) && FileOperationHelper.DeleteSingleFileFromDevice(SFModelType.PictureType, selectModel))
            {
                Messenger.Default.Send<List<BaseModel>>(new List<BaseModel>() { selectModel }, Constants.HideThumbnailImageMessageToken);
                if (selectModel != null)
                {
                    if (_vm.CurrentDisplayPicture.Contains(selectModel))
                    {
                        _vm.CurrentDisplayPicture.Remove(selectModel);
                    }
                    // A list whose first entry is a directory counts as holding no pictures.
                    if (_vm.CurrentDisplayPicture.Count == 0 || _vm.CurrentDisplayPicture[0].IsDirectory)
                    {
                        TotalCount = 0;
                    }
                    else
                    {
                        TotalCount = _vm.CurrentDisplayPicture.Count;
                    }
                    // With nothing left, the index is reset and the preview closes.
                    if (TotalCount == 0)
                    {
                        CurrentIndex = 0;
                        CloseButton_Click(null, null);
                        return;
                    }
                    if (CurrentIndex >= TotalCount)
                    {
                        if (TotalCount != 1)
                        {
                            if (CurrentIndex != TotalCount) { CurrentIndex--; }
                            IconEnableChanged();
                            Action(0);
                            return;
                        }
                        else
                        {
                            // With one picture left it is loaded in full at once, skipping the
                            // thumbnail step and timer.
                            CurrentIndex = 1;
                            IconEnableChanged();
                            selectModel = _vm.CurrentDisplayPicture.LastOrDefault();
                            SetPicView(selectModel, modelType);
                            return;
                        }
                    }
                    else
                    {
                        Action(1);
                    }
                }
            }
        }
        /// <summary>
        /// Copies the shown picture to a target path through the file helper.
        /// </summary>
        private void CopyClick(object sender, RoutedEventArgs e)
        {
            FileOperationHelper.CopyFilesToTargetPath(new List<BaseModel>() { selectModel }, SFModelType.PictureType);
        }
        /// <summary>
        /// Delete runs the same removal path as CloseClick.
        /// </summary>
        private void DeleteClick(object sender, RoutedEventArgs e)
        {
            CloseClick(sender, e);
        }
        /// <summary>
        ///   //移除事件 防止在右侧详细信息图片和Home厕所图片键盘切换时间触发
        /// </summary>
        public void UnregisterPreviewKeyDown()
        {
            // Closing removes the window-level key handler as well as the view itself.
            CloseButton_Click(null, null);
        }
        /// <summary>
        /// Focusing ZoomAndPanControl lets key presses tunnel through this control's
        /// PreviewKeyDown.
        /// </summary>
        private void OnLoad(object sender, RoutedEventArgs e)
        {
            PreviewKeyDown += SFPreviewImageView_PreviewKeyDown;
            ZoomAndPanControl.Focus();
        }
        /// <summary>
        /// Left and Right act through the buttons only while enabled, so the index bounds are
        /// respected; Delete removes the picture. Every key is marked handled, so none reaches
        /// child elements.
        /// </summary>
        void SFPreviewImageView_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            //回车事件系统处理了 系统退出当前的Viwe及所有加载 这里不处理
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                return;
            }
            if (e.Key == Key.Left)
            {
                if (lastPicture.IsEnabled)
                {
                    lastPicture.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
                }
            }
            if (e.Key == Key.Right)
            {
                if (nextPicture.IsEnabled)
                {
                    nextPicture.RaiseEvent(new RoutedEventArgs(ButtonBase.ClickEvent));
                }
            }
            if (e.Key == Key.Delete)
            {
                KeyDownAction(2);
            }
            e.Handled = true;
        }
        void DialogContainer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            //回车事件系统处理了 系统退出当前的Viwe及所有加载 这里不处理
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                return;
            }
        }
        /// <summary>
        /// 0 steps back and 1 steps forward, each only within the index bounds; 2 deletes the shown
        /// picture; any other value does nothing.
        /// </summary>
        public void KeyDownAction(int keyNo)
        {
            switch (keyNo)
            {
                case 0:
                    {
                        if (CurrentIndex > 1)
                        {
                            lastPicture_Click(null, null);
                        }
                        break;
                    }
                case 1:
                    {
                        if (CurrentIndex < TotalCount)
                        {
                            nextPicture_Click(null, null);
                        }
                        break;
                    }
                case 2:
                    {
                        CloseClick(null, null);
                        break;
                    }
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Notifies bindings of TotalCount and CurrentIndex changes.
        /// </summary>
        public void RaiseChange(string PropertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
            }
        }
        private void VirtualPicturOptionButton_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {

        }
        /// <summary>
        /// The border is shown faintly at opacity 0.12 only when wider than 20, otherwise hidden.
        /// </summary>
        private void _border_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (e.NewSize.Width > 20)
            {
                _border.Opacity = 0.12;
            }
            else
            {
                _border.Opacity = 0.00;
            }
        }
    }
}
