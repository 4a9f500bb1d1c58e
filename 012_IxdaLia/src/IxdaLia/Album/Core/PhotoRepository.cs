/*
 * Holds an in-memory list of image records for the files under DevicePaths.RootDir, albums derived
 * from it, and a thumbnail cache keyed by media id. The Images and Albums getters load their data
 * on first access under one shared lock. AddPhoto and RemovePhoto change the list under that same
 * lock and raise a PictureDataEventArgs notification through PhotoLocalSource. Each record gets
 * its id from a static counter and stores its folder relative to the root, with forward slashes.
 * StartWatch and StopWatch start and close a single DirectoryWatcher on the root.
 */
using IxdaLia.Core.Common;
using IxdaLia.Core.Data;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model.Image;
using IxdaLia.Infrastructure;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace IxdaLia.Album.Core
{
  public class PhotoRepository
  {
    /// <summary>
    /// Built once from Images by GetSFAlbum; AddPhoto and RemovePhoto do not rebuild it.
    /// </summary>
    private static List<SFImageAlbumInfo> albums = null;
    public static List<SFImageInfo> images = null;
    /// <summary>
    /// Read by GetThumbnails; entries are keyed by media id.
    /// </summary>
    public static ConcurrentDictionary<int, byte[]> thumbnails = new ConcurrentDictionary<int, byte[]>();
    /// <summary>
    /// Guards lazy loading and every add and remove. Monitor locks are reentrant, so Albums can
    /// call into Images on the same thread without deadlocking.
    /// </summary>
    private static object lockObj = new object();
    private static FolderWatching.DirectoryWatcher callBackWatch = null;
    private static List<FileInfo> ImageFiles = null;

    private static int MediaID_Index = 1;
    /// <summary>
    /// Incremented for each record GetSFImageInfo builds and never reset, so a reload hands out new
    /// ids.
    /// </summary>
    private static int ID_Index = 1; //下一个文件的ID

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StopWatch()
    {
      if (callBackWatch != null)
      {
        callBackWatch.Close();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void StartWatch()
    {
      // The watcher is created once; later calls reuse it, and Start does nothing while its
      // watcher is still live.
      if (callBackWatch == null)
      {
        callBackWatch = new FolderWatching.DirectoryWatcher(DevicePaths.RootDir);
      }
      callBackWatch.Start();
    }

    public static List<SFImageInfo> Images
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        lock (lockObj)
        {
          //加载数据
          if (images == null)
          {
            // Makes sure the root exists before its files are listed and loaded.
            FileHelper.CreateDirectory(DevicePaths.RootDir);
            LoadImages(DevicePaths.RootDir);
          }
          return images;
        }
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int GetImageCount()
    {
      // Counts image files on disk directly instead of using the cached list, so the result can
      // differ from Images.Count.
      return FileHelper.GetAllFiles(DevicePaths.RootDir).Count(w => MediaHelper.IsImage(w.FullName));
    }

    public static List<SFImageAlbumInfo> Albums
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        lock (lockObj)
        {
          if (albums == null)
          {
            albums = GetSFAlbum();
          }
          return albums;
        }
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void LoadImages(string rootDir)
    {
      LoadImages(FileHelper.GetAllFiles(rootDir));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static List<SFImageAlbumInfo> GetSFAlbum()
    {
      List<SFImageInfo> list = Images;
      // The static field is assigned here as well as by the Albums getter; both refer to the same
      // list.
      albums = new List<SFImageAlbumInfo>();
      if (list != null)
      {
        foreach (SFImageInfo photoInfo in list)
        {
          AlbumHelper.LoadAlbum(albums, photoInfo);
        }
      }
      Log.Message("SDK_Core AlbumManager.GetSFAlbum: albumCount = " + albums.Count);
      return albums;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Dictionary<int, byte[]> GetThumbnails(List<int> mediaIds)
    {
      // This local shadows the static cache, which is reached through the class name below.
      Dictionary<int, byte[]> thumbnails = new Dictionary<int, byte[]>();
      foreach (int mediaId in mediaIds)
      {
        // The result holds one entry per distinct id, with the cached bytes or null. For example,
        // ids [5, 5, 7] with only 5 cached give {5: bytes, 7: null}; a repeated cached id is
        // removed and added again.
        if (PhotoRepository.thumbnails.ContainsKey(mediaId))
        {
          if (thumbnails.ContainsKey(mediaId))
          {
            thumbnails.Remove(mediaId);
          }
          thumbnails.Add(mediaId, PhotoRepository.thumbnails[mediaId]);
        }
        else if (!thumbnails.ContainsKey(mediaId))
        {
          thumbnails.Add(mediaId, null);
        }
      }
      return thumbnails;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void LoadImages(List<FileInfo> files)
    {
      Utils.RunWithTimeRecord(delegate
      {
        // The list is replaced even for empty input, so Images then returns an empty list instead
        // of null and does not reload.
        images = new List<SFImageInfo>();
        if (files == null || files.Count == 0)
        {
          return;
        }
        foreach (FileInfo file in files)
        {
          // A file that fails is logged and skipped, and the remaining files still load.
          try
          {
            if (!MediaHelper.IsImage(file.FullName))
            {
              continue;
            }
            images.Add(GetSFImageInfo(file));
          }
          catch (Exception ex)
          {
            Log.Message("AlbumManager.LoadPictures: " + ex.Message);
          }
        }
      }, "SDK_Core AlbumManager.LoadPictures: ");
    }


    /// <summary>
    /// 获取照片信息
    /// </summary>
    /// <param name="fileInfo"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static SFImageInfo GetSFImageInfo(FileInfo fileInfo)
    {
      SFImageInfo photoInfo = new SFImageInfo();
      try
      {
        // In a custom format, '/' and ':' become the current culture's separators, which is why
        // the week and month lines below parse this string with CurrentCulture.
        photoInfo.CreatedDate = fileInfo.CreationTime.ToString("yyyy/MM/dd HH:mm:ss");
        photoInfo.TakeDate = fileInfo.CreationTime.ToString("yyyy/MM/dd HH:mm:ss");
        photoInfo.ModifiedDate = fileInfo.LastWriteTime.ToString(CultureInfo.InvariantCulture);
        photoInfo.Name = fileInfo.Name;
        // Holds the folder relative to the root. For example, root D:\Photos and folder
        // D:\Photos\2020\trip give "/2020/trip"; a file directly in the root gives "".
        photoInfo.Path = fileInfo.DirectoryName.Remove(0, DevicePaths.RootDir.Length).Replace('\\', '/');
        // The id is taken before the later lines run, so if a later line throws, the catch returns
        // a partly filled record that still has its id.
        photoInfo.Id = ID_Index++;
        photoInfo.Size = fileInfo.Length;
        photoInfo.PhotoFileFullName = fileInfo.FullName;
        photoInfo.Thumbnail = null;
        photoInfo.ShowWeekDate = DateTimeHelper.GetWeekDate(DateTime.Parse(photoInfo.CreatedDate, CultureInfo.CurrentCulture));
        photoInfo.ShowMonthDate = DateTimeHelper.GetMonthDate(DateTime.Parse(photoInfo.CreatedDate, CultureInfo.CurrentCulture));
        photoInfo.TakeDateMonthDate = photoInfo.ShowMonthDate;
        photoInfo.TakeDateWeekDate = photoInfo.ShowWeekDate;
        photoInfo.Mime_type = Path.GetExtension(fileInfo.Name);
        // Recycle images are marked as deleted and take their last write time as the delete time.
        if (AlbumHelper.IsRecyleIamge(photoInfo))
        {
          photoInfo.IsDeleted = true;
          photoInfo.DeleteTime = fileInfo.LastWriteTime;
        }
      }
      catch (Exception ex)
      {
        Log.Message("AlbumManager.GetSFImageInfo: " + ex.Message);
      }
      return photoInfo;
    }

    /// <summary>
    /// 移除照片
    /// </summary>
    /// <param name="relativePath">相对路径，与目标根目录比较产生的</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void RemovePhoto(string relativePath)
    {
      lock (lockObj)
      {
        // Compares each record's combined Path and Name, with '/' separators, against the given
        // path. Reading Images here may trigger the first load inside the same reentrant lock.
        SFImageInfo photo = Images.Where(w => FilePathHelper.PathCompare(Path.Combine(w.Path, w.Name).Replace('\\', '/'), relativePath.Replace('\\', '/'))).FirstOrDefault();
        if (photo != null)
        {
          images.Remove(photo);
          PictureDataEventArgs args = new PictureDataEventArgs();
          args.Deleted.Add(photo);
          // The notification is raised while the lock is still held.
          PhotoLocalSource.Instance.NotifyPictureDataUpdate(args);
        }
      }
    }
    /// <summary>
    /// 添加一个照片
    /// </summary>
    /// <param name="path">绝对路径或相对于根目录的路径</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void AddPhoto(string path, bool isRelativePath = false)
    {
      lock (lockObj)
      {
        //处理相对路径和绝对路径
        var relativePath = isRelativePath ? path.Replace('\\', '/') : path.Substring(DevicePaths.RootDir.Length).Replace('\\', '/');
        // A path that is already listed is logged and skipped, so it gets no second record and no
        // second notification.
        if (Images.Exists(e => FilePathHelper.Combine(e.Path, e.Name) == relativePath))
        {
          Log.Message("PhotoRepository.AddPhoto: photo existed in repository.\r\n" + path);
          return;
        }

        // Leading separators are trimmed because Path.Combine returns a rooted second argument
        // unchanged and would drop RootDir.
        var photo = GetSFImageInfo(new FileInfo(isRelativePath ? System.IO.Path.Combine(DevicePaths.RootDir, path.TrimStart('/', '\\')) : path));
        images.Add(photo);
        PictureDataEventArgs args = new PictureDataEventArgs();
        args.Added.Add(photo);
        PhotoLocalSource.Instance.NotifyPictureDataUpdate(args);
      }
    }
  }
}
