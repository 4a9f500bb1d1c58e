/*
 * Keeps one shared access point to the photo library on the device's storage and passes most
 * queries, watch control and photo add or remove calls straight to the static members of
 * PhotoRepository. Copy, make-folder and rename requests build their paths under
 * DevicePaths.RootDir and refuse any path that resolves outside it. Thumbnails live in the
 * repository's thumbnail cache and are made in the background on request, after which
 * PictureThumbnailDataUpdate is raised. Change notices sent through NotifyPictureDataUpdate are
 * gathered by an Rx buffer and merged into a single PictureDataUpdate call per batch.
 */
using IxdaLia.Core.Common;
using IxdaLia.Core.Data;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Model.Image;
using IxdaLia.DataContract;
using IxdaLia.DataContract.FileSync;
using IxdaLia.Infrastructure;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace IxdaLia.Album.Core
{
    /// <summary> 图片数据仓储
    /// 注意：该类的所有public方法（除CopyFromDevice、CopyToDevice）都没有使用异步方式，如果调用时间较长，请不要在主线程上直接使用
    /// </summary>
    public class PhotoLocalSource
    {
        #region 单实例

        /// <summary>
        /// Created lazily on the first read of Instance and kept for the rest of the process.
        /// </summary>
        private static PhotoLocalSource _instance;

        public static PhotoLocalSource Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PhotoLocalSource();
                }
                return _instance;
            }
        }

        #endregion 单实例

        private PhotoRepository _repository;

        /// <summary>
        /// 启动监听
        /// </summary>
        public void StartWatch()
        {
            PhotoRepository.StartWatch();
        }

        /// <summary>
        /// 停止监听
        /// </summary>
        public void StopWatch()
        {
            PhotoRepository.StopWatch();
        }

        /// <summary> 接收迁移工具的消息
        /// </summary>
        public Action<object, EventArgs> PictureDataUpdate { get; set; }

        /// <summary>内部更新事件（用于生成缩略图等）
        /// </summary>
        public event Action<object, PictureDataEventArgs> PictureDataUpdateInternal;

        public Action<object, EventArgs> PictureThumbnailDataUpdate { get; set; }
        public Action<string, bool> PictureStarUpdate { get; set; }
        public IObservable<IList<EventPattern<PictureDataEventArgs>>> SyncUpdateThrottle;
        /// <summary>
        /// The Rx pipeline is set up here, so the first read of Instance is what starts batching
        /// change notices.
        /// </summary>
        private PhotoLocalSource()
        {
            _repository = new PhotoRepository();
            // The event is found by its name string through reflection, so renaming
            // PictureDataUpdateInternal breaks this at run time, not at compile time.
            var updateSource = Observable.FromEventPattern<PictureDataEventArgs>(this, "PictureDataUpdateInternal");
            // A batch is emitted after one second or as soon as 100 events have gathered,
            // whichever comes first; a quiet second gives an empty batch.
            SyncUpdateThrottle = updateSource.Buffer(TimeSpan.FromMilliseconds(1000), 100);     //每秒最多发一次事件
            SyncUpdateThrottle.Subscribe(c =>
            {
                var stepList = new PictureDataEventArgs();
                // Merges the Added and Deleted lists of every event in the batch into one argument
                // object, in arrival order.
                foreach (var item in c)
                {
                    stepList.Added.AddRange(item.EventArgs.Added);
                    stepList.Deleted.AddRange(item.EventArgs.Deleted);
                }
                // Skips the empty batches that Buffer emits every quiet second, so listeners only
                // hear about real changes.
                if (c.Count > 0)
                {
                    PictureDataUpdate?.Invoke(this, stepList);
                }
            });
        }

        /// <summary>
        /// 拷贝局域网文件
        /// </summary>
        public bool CopyFromDevice(SFModelType type, List<BaseModel> devPath, string pcPath)
        {
            Log.Message("CopyFromDevice: " + pcPath);
            devPath?.ForEach(path =>
            {
                // Leading slashes are trimmed so Path.Combine does not take the relative part as
                // rooted and drop RootDir.
                var source = Path.Combine(DevicePaths.RootDir, path.Path.TrimStart('/', '\\'), path.Name);
                if (!IsUnderRootDir(source))
                {
                    // This exception is not caught here, so it reaches the caller, and files
                    // copied earlier in the list stay copied.
                    throw new UnauthorizedAccessException("Path is outside the device root: " + source);
                }
                // File.Copy with no overwrite flag throws if pcPath already holds a file of that
                // name.
                File.Copy(source, Path.Combine(pcPath, path.Name));
            });
            return true;
        }

        /// <summary>
        /// 判断路径是否位于设备根目录内
        /// </summary>
        private static bool IsUnderRootDir(string path)
        {
            var separators = new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            // An empty RootDir falls back to the current directory.
            var root = Path.GetFullPath(string.IsNullOrEmpty(DevicePaths.RootDir) ? "." : DevicePaths.RootDir)
                .TrimEnd(separators) + Path.DirectorySeparatorChar;
            // GetFullPath resolves ".." segments, and both strings end in one separator, so root
            // C:\dev gives C:\dev\; C:\dev2\a becomes C:\dev2\a\ and fails, C:\dev\..\x becomes
            // C:\x\ and fails, and the root itself passes.
            var full = Path.GetFullPath(path).TrimEnd(separators) + Path.DirectorySeparatorChar;
            // Case is ignored, so C:\DEV\a counts as under C:\dev.
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 拷贝文件到设备
        /// </summary>
        public bool CopyToDevice(SFModelType type, List<string> pcPath, string devPath)
        {
            // A null list copies nothing and still reports success.
            if (pcPath != null)
            {
                try
                {
                    //拷贝文件
                    var targetPath = Path.Combine(DevicePaths.RootDir, devPath.TrimStart(new[] { '/' }));
                    if (!IsUnderRootDir(targetPath))
                    {
                        throw new UnauthorizedAccessException("Path is outside the device root: " + targetPath);
                    }
                    // The target folder is created before copying so each File.Copy has a place to
                    // write.
                    FileHelper.CreateDirectory(targetPath);
                    pcPath.ForEach(path =>
                    {
                        // A file that is already at its target location is skipped, which prevents
                        // copying a file onto itself; the check is an exact, case-sensitive string
                        // match.
                        if (!path.Equals(Path.Combine(targetPath, Path.GetFileName(path))))
                        {
                            File.Copy(path, Path.Combine(targetPath, Path.GetFileName(path)));
                            // The repository is given the device-relative path, devPath plus the
                            // file name, not the full target path.
                            PhotoRepository.AddPhoto(Path.Combine(devPath, Path.GetFileName(path)), true);
                        }
                    });
                }
                catch (Exception ex)
                {
                    Log.Message("拷贝到设备出错：{0}", ex.Message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 局域网创建文件夹
        /// </summary>
        public bool MkdirOnDevice(SFModelType type, string devPath, string dirName)
        {
            try
            {
                var target = Path.Combine(DevicePaths.RootDir, devPath.TrimStart('/', '\\'), dirName);
                if (!IsUnderRootDir(target))
                {
                    throw new UnauthorizedAccessException("Path is outside the device root: " + target);
                }
                // CreateDirectory also succeeds when the folder already exists, so this returns
                // true in that case.
                Directory.CreateDirectory(target);
                return true;
            }
            catch (Exception ex)
            {
                Log.Message("局域网创建文件夹出错：" + ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 加载图片库
        /// </summary>
        public void LoadAllImages()
        {
            // The value is thrown away; the property is read only for whatever its getter does.
            var temp = PhotoRepository.Images;
        }

        /// <summary>
        /// 【前置回调】获取设备拍照图片
        /// </summary>
        public List<SFImageInfo> QueryCameraPhotos()
        {
            var list = new List<SFImageInfo>();
            Utils.RunWithTimeRecord(() =>
            {
                try
                {
                    // Exceptions are caught inside the timed block, so a failure partway returns
                    // the photos gathered so far.
                    foreach (var image in PhotoRepository.Images)
                    {
                        if (FilePathHelper.PathCompare(image.Path, DevicePaths.CameraDir))
                        {
                            if (image.ExifInfo == null)
                            {
                                // EXIF data is loaded first when missing, because the sorted
                                // insert below orders by take date.
                                AlbumHelper.LoadExifDataForImage(image, true);
                            }
                            AlbumHelper.InsertImageByTakeDate(list, image); //按拍摄时间插入排序
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Message("获取拍照图片出错：" + ex.Message);
                }
            }, "QueryCamera");
            return list;
        }

        public List<SFImageInfo> QueryFromWinPhotos()
        {
            // Unlike QueryPhotos, this neither hides deleted entries nor sorts the result.
            return PhotoRepository.Images
                .Where(w => FilePathHelper.PathCompare(w.Path, DevicePaths.FromWinDir))
                .ToList();
        }

        /// <summary> 【前置回调】图片库获取相册列表
        /// </summary>
        public List<SFImageAlbumInfo> QueryPhotoAlbums()
        {
            return PhotoRepository.Albums;
        }

        /// <summary>
        /// 【前置回调】获取图片库图片
        /// </summary>
        public List<SFImageInfo> QueryPhotos()
        {
            try
            {
                // Deleted entries are hidden and the newest CreatedDate comes first; any error
                // gives an empty list instead of an exception.
                return PhotoRepository.Images.Where(w => !w.IsDeleted)
                    .OrderByDescending(o => o.CreatedDate)
                    .ToList();
            }
            catch (Exception ex)
            {
                Log.Message("获取图片列表出错：" + ex.Message);
                return new List<SFImageInfo>();
            }
        }

        /// <summary>获取缩略图
        /// </summary>
        public Dictionary<int, byte[]> QueryPhotoThumbnails(List<int> mediaIds)
        {
            return PhotoRepository.GetThumbnails(mediaIds);
        }

        /// <summary>
        /// Always returns null; the operation type is not read.
        /// </summary>
        public LastErrorInfo GetLastErrorInfo(DataContract.WcfIxdaLiaDataContract.OperationType download)
        {
            return null;
        }

        /// <summary>
        /// 请求缩略图数据
        /// </summary>
        public bool RequestPictureThumbnailData(List<int> mediaIds)
        {
            var list = new List<int>();
            // An id counts as missing both when it has no cache entry and when its entry holds
            // null bytes.
            foreach (var id in mediaIds)
            {
                if (!PhotoRepository.thumbnails.ContainsKey(id))
                {
                    list.Add(id);
                }
                else
                {
                    if (PhotoRepository.thumbnails[id] == null)
                    {
                        list.Add(id);
                    }
                }
            }
            if (list.Count > 0)
            {
                foreach (var id in list)
                {
                    // Each id is looked up by a linear scan of the image list; ids with no
                    // matching image are skipped.
                    var image = PhotoRepository.images.Where(w => w.Id == id).FirstOrDefault();
                    if (image != null)
                    {
                        ProduceThumbnailAsync(id, image);
                    }
                }
            }
            // Always returns false, whether or not any generation was started; callers learn of
            // results through PictureThumbnailDataUpdate.
            return false;
        }

        /// <summary>
        /// Runs fire-and-forget, so callers get no task to await and no error back.
        /// </summary>
        private async void ProduceThumbnailAsync(int id, SFImageInfo image)
        {
            await Task.Run(() =>
            {
                try
                {
                    // The cache is checked again on the worker thread because another request for
                    // the same id may have filled it since the first check.
                    if (!PhotoRepository.thumbnails.ContainsKey(id))
                    {
                        var bytes = PictureHelper.GetReduceImage(image.PhotoFileFullName, CommonConstValues.ImageThumbnailWidth, CommonConstValues.ImageThumbnailHeight);
                        PhotoRepository.thumbnails.TryAdd(id, bytes);
                        // The event carries no ids, so listeners must query the thumbnails again
                        // to see what changed.
                        Instance.OnPictureThumbnailDataUpdate();
                    }
                    else
                    {
                        if (PhotoRepository.thumbnails[id] == null)
                        {
                            var bytes = PictureHelper.GetReduceImage(image.PhotoFileFullName, CommonConstValues.ImageThumbnailWidth, CommonConstValues.ImageThumbnailHeight);
                            PhotoRepository.thumbnails[id] = bytes;
                            Instance.OnPictureThumbnailDataUpdate();
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.Message("生成缩略图出错：" + ex.ToString());
                }
            });
        }

        /// <summary>
        /// 图库数量
        /// </summary>
        public static int GetCount()
        {
            return PhotoRepository.GetImageCount();
        }
        public event Action<int> NotifyCountChanged;

        /// <summary>
        /// Events raised here pass through the buffer set up in the constructor rather than
        /// reaching PictureDataUpdate directly.
        /// </summary>
        public void NotifyPictureDataUpdate(PictureDataEventArgs args = null)
        {
            try
            {
                if (PictureDataUpdateInternal != null)
                    PictureDataUpdateInternal(this, args ?? new PictureDataEventArgs());
            }
            catch (Exception ex)
            {
                Log.Message("改变图片库出现异常" + ex.ToString());
            }
        }

        private void OnPictureThumbnailDataUpdate()
        {
            try
            {
                if (PictureThumbnailDataUpdate != null)
                    PictureThumbnailDataUpdate(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Log.Message("缩略图变化出现异常" + ex.ToString());
            }
        }

        /// <summary>
        /// 添加照片
        /// </summary>
        public void AddPhoto(string path, bool isRelativePath = true)
        {
            PhotoRepository.AddPhoto(path, isRelativePath);
        }

        /// <summary>
        /// 删除照片
        /// </summary>
        public void RemovePhoto(string path)
        {
            PhotoRepository.RemovePhoto(path);
        }

        /// <summary>
        /// 根据收藏文件加载图片的收藏状态
        /// </summary>
        public void LoadPhotoStar(List<FileStar> starList, IList<SFImageInfo> images)
        {

        }

        public bool RenameDir(string sourceRelativePath, string targetName)
        {
            try
            {
                var source = FilePathHelper.Combine(DevicePaths.RootDir, sourceRelativePath);
                // The new folder sits beside the old one: "Pictures/Trip" renamed to "Trip2" moves
                // RootDir/Pictures/Trip to RootDir/Pictures/Trip2.
                var target = FilePathHelper.Combine(DevicePaths.RootDir, Path.GetDirectoryName(sourceRelativePath), targetName);
                // Both ends are checked, since either the source path or the new name could lead
                // outside the root.
                if (!IsUnderRootDir(source) || !IsUnderRootDir(target))
                {
                    throw new UnauthorizedAccessException("Path is outside the device root.");
                }
                // Directory.Move throws if the target already exists, and that is reported as
                // false below.
                Directory.Move(source, target);
                return true;
            }
            catch (Exception ex)
            {
                Log.Message("重命名出错 {0} => {1}\r\n{2}", sourceRelativePath, targetName, ex.Message);
                return false;
            }

        }
    }
}
