/*
 * Builds and maintains a sorted list of photo albums from single image records. Each image joins
 * an album for its own folder and any virtual albums it qualifies for (selfie, starred, long
 * screenshot); an image under the recycle folder joins only the recycle-bin album.
 * InsertAlbumByOrderIndex keeps albums ordered by OrderIndex. Images inside an album are kept
 * newest first by created, taken or modified date, and an image already present by path and name
 * is skipped. Removal works by relative path and drops any album left empty, while one static
 * counter hands out album Ids.
 */
using IxdaLia.Core.Model;
using IxdaLia.Infrastructure;
using IxdaLia.Core.Model.Image;
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using IxdaLia.Core.Enum;
using System.Globalization;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using System.Windows;
using IxdaLia.Core.Common;
using ImageMetadata;


namespace IxdaLia.Album.Core
{
    /// <summary>
    /// Stateless apart from the static name fields and Id counter, so all callers share one album
    /// Id sequence.
    /// </summary>
    public class AlbumHelper
    {
        /// <summary>
        /// OrderIndex values decide album position, lowest first: camera 1, starred 2, selfie 3,
        /// long screenshot 4, screenshot folder 5, other folders 7 and the recycle bin 8, which
        /// therefore sorts after every folder album.
        /// </summary>
        public const int CAMERAALBUM = 1;
        public const int STARTALBUM = 2; //收藏
        public const int SELFIEALBUM = 3; //自拍
        public const int ALLSCREENALBUM = 4; //长截图
        public const int SCREENSHOT = 5;  //截图
        public const int RECYCLEBIN = 8; //最新删除                                       
        public const int OTHERALBUM = 7;

        /// <summary>
        /// Localized display names for the virtual albums; each is also used as that album's Path,
        /// so lookups for these albums go by OrderIndex instead of by path.
        /// </summary>
        public static string StarAbumName;
        public static string SelfieAlbumName;
        public static string AllScreenAlbumName;
        public static string RecyleBinName;

        /// <summary>
        /// Next album Id; each method that creates a folder, starred, selfie, long-screenshot or
        /// new album takes the current value and increments it.
        /// </summary>
        private static int _index;

        /// <summary>
        /// Runs on first use of the class and needs Application.Current, since the names come from
        /// application resources; a missing key leaves the field null.
        /// </summary>
        static AlbumHelper()
        {
            StarAbumName = Application.Current.Resources["StarAlbumName"] as string;
            SelfieAlbumName = Application.Current.Resources["SelfieAlbumName"] as string;
            AllScreenAlbumName = Application.Current.Resources["AllScreenAlbumName"] as string;
            RecyleBinName = Application.Current.Resources["RecyleBinName"] as string;
            _index = 0;
        }

        #region LoadAlbum    

        /// <summary>
        /// If any step throws, the exception is logged and swallowed, so an image may end up in its
        /// folder album but not in the virtual albums that come after it.
        /// </summary>
        public static void LoadAlbum(IList<SFImageAlbumInfo> albums, SFImageInfo item)
        {
            try
            {
                // Recycled images go only to the recycle bin and never to their folder or virtual
                // albums.
                if (IsRecyleIamge(item))
                {
                    LoadRecyleAlbum(albums, item);
                }
                else
                {
                    LoadNormalAlbum(albums, item);
                    LoadVirtualAlbum(albums, item);
                }
            }
            catch (Exception e)
            {
                Log.Message("AlbumHelper>Something Happend!" + e.Message);
            }
        }

        #endregion

        #region RemoveAlbum
        /// <summary>
        /// Same split as LoadAlbum, but decided from the path alone and with no catch, so
        /// exceptions reach the caller.
        /// </summary>
        public static void RemoveAlbum(IList<SFImageAlbumInfo> albums, string relativePath)
        {
            if (IsRecylePath(relativePath))
            {
                RemoveFromRecyleAlbum(albums, relativePath);
            }
            else
            {
                RemoveFromFolderAlbum(albums, relativePath);
                RemoveFromVirtualAlbum(albums, relativePath);
            }
        }

        #endregion

        #region Virtual album
        /// <summary>
        /// Creates the starred album on the first starred image and inserts it at its OrderIndex
        /// slot; images that are not starred are ignored.
        /// </summary>
        public static void AddToStarAlbum(IList<SFImageAlbumInfo> albums, SFImageInfo image)
        {
            if (image.IsStar)
            {
                var albumInfo = albums.Where(w => w.OrderIndex == STARTALBUM).FirstOrDefault();
                if (albumInfo == null)
                {
                    albumInfo = new SFImageAlbumInfo();
                    albumInfo.Name = StarAbumName;
                    albumInfo.Path = StarAbumName;
                    albumInfo.IsVirtualAlbum = true;
                    albumInfo.OrderIndex = STARTALBUM;
                    albumInfo.IsStar = true;
                    albumInfo.Id = _index++;
                    albumInfo.imageInfos = new ObservableCollection<SFImageInfo>();

                    InsertAlbumByOrderIndex(albums, albumInfo);
                }
                AddImageByCreateDate(albumInfo.imageInfos, image);
            }
        }

        /// <summary>
        /// Acts only once the image is no longer starred. The image is removed by Remove on the
        /// instance itself, not by path, and the album is dropped when it empties.
        /// </summary>
        public static void RemoveFromStarAlbum(IList<SFImageAlbumInfo> albums, SFImageInfo image)
        {
            if (!image.IsStar)
            {
                var albumInfo = albums.Where(w => w.OrderIndex == STARTALBUM).FirstOrDefault();
                if (albumInfo != null && albumInfo.imageInfos != null)
                {
                    albumInfo.imageInfos.Remove(image);

                    if (albumInfo.imageInfos.Count == 0)
                    {
                        albums.Remove(albumInfo);
                    }
                }
            }
        }

        /// <summary>
        /// Searches every virtual album for an image whose Path and Name exactly match the
        /// directory and file parts of relativePath. An image can sit in several virtual albums, so
        /// all are checked.
        /// </summary>
        private static void RemoveFromVirtualAlbum(IList<SFImageAlbumInfo> albums, string relativePath)
        {
            // ToList takes a snapshot, so removing an empty album from albums inside the loop does
            // not disturb the iteration.
            var virtualAlbums = albums.Where(c => c.IsVirtualAlbum).ToList();

            if (virtualAlbums != null)
            {
                for (int i = virtualAlbums.Count - 1; i >= 0; i--)
                {
                    var album = virtualAlbums[i];

                    var image = album.imageInfos.Where(w => w.Path == Path.GetDirectoryName(relativePath) && w.Name == Path.GetFileName(relativePath)).FirstOrDefault();
                    if (image != null)
                    {
                        album.imageInfos.Remove(image);

                        if (album.imageInfos.Count == 0)
                        {
                            albums.Remove(album);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps images newest first by CreatedDate: the item goes in before the first entry whose
        /// date is earlier than or equal to its own, so an equal date lands ahead of existing ones.
        /// If a date fails to convert, the exception is logged and the item is not added.
        /// </summary>
        private static void AddImageByCreateDate(IList<SFImageInfo> images, SFImageInfo item)
        {
            // Duplicates by path and file name, compared through FilePathHelper.PathCompare, are
            // skipped so reloading an image does not list it twice.
            if (images.Where(w => FilePathHelper.PathCompare(w.Path, item.Path) && FilePathHelper.PathCompare(w.Name, item.Name)).FirstOrDefault() != null)
            {
                return;
            }

            try
            {
                bool isAdd = false;
                for (int i = 0; i < images.Count; i++)
                {
                    if (Convert.ToDateTime(images[i].CreatedDate) <= Convert.ToDateTime(item.CreatedDate))
                    {
                        isAdd = true;
                        images.Insert(i, item);
                        break;
                    }
                }

                if (!isAdd)
                {
                    images.Add(item);
                }
            }
            catch (Exception)
            {
                Log.Message("LoadImageByCreateDate>>" + item.Path + "/" + item.Name);
            }
        }

        /// <summary>
        /// Keeps images newest first by taken date; a strictly-later test means an item with an
        /// equal date goes after the existing ones.
        /// </summary>
        public static void InsertImageByTakeDate(IList<SFImageInfo> list, SFImageInfo item)
        {
            if (list.Where(w => FilePathHelper.PathCompare(w.Path, item.Path) && FilePathHelper.PathCompare(w.Name, item.Name)).FirstOrDefault() != null)
            {
                return;
            }

            try
            {
                bool isInserted = false;
                for (int i = 0; i < list.Count; i++)
                {
                    DateTime listedDate;
                    // Tries the "yyyy:MM:dd HH:mm:ss" form that LoadExifDataForImage writes, then
                    // a general parse, then falls back to ModifiedDate. If all fail, TryParse
                    // leaves DateTime.MinValue, which sorts the entry as oldest.
                    if (!DateTime.TryParseExact(list[i].TakeDate, "yyyy:MM:dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out listedDate) && !DateTime.TryParse(list[i].TakeDate, out listedDate))
                    {
                        DateTime.TryParse(list[i].ModifiedDate, out listedDate);
                    }

                    DateTime itemDate;
                    // The new item's date is reparsed on every pass, so its log line repeats once
                    // per entry compared.
                    if (!DateTime.TryParseExact(item.TakeDate, "yyyy:MM:dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out itemDate) && !DateTime.TryParse(item.TakeDate, out itemDate))
                    {
                        Log.Message("LoadImageByCreateDate>>" + item.Path + "/" + item.Name+ "/" + item.TakeDate +"/" + item.ModifiedDate+"/"+ item.CreatedDate);
                        DateTime.TryParse(item.ModifiedDate, out itemDate);
                    }

                    if (listedDate < itemDate)
                    {
                        isInserted = true;
                        list.Insert(i, item);
                        break;
                    }
                }
                if (!isInserted)
                {
                    list.Add(item);
                }
            }
            catch (Exception e)
            {
                Log.Message("LoadImageByCreateDate>>" + item.Path + "/" + item.Name + "/" + item.TakeDate + e.Message);
            }
        }

        /// <summary>
        /// Used for the recycle bin: newest ModifiedDate first, parsed with the invariant culture,
        /// with equal dates placed after existing entries. A parse failure is logged and leaves the
        /// item out.
        /// </summary>
        public static void InsertImageByModifyDate(IList<SFImageInfo> list, SFImageInfo item)
        {
            if (list.Where(w => FilePathHelper.PathCompare(w.Path, item.Path) && FilePathHelper.PathCompare(w.Name, item.Name)).FirstOrDefault() != null)
            {
                return;
            }

            try
            {
                bool isInserted = false;
                for (int i = 0; i < list.Count; i++)
                {
                    if (Convert.ToDateTime(list[i].ModifiedDate, CultureInfo.InvariantCulture) < Convert.ToDateTime(item.ModifiedDate, CultureInfo.InvariantCulture))
                    {
                        isInserted = true;
                        list.Insert(i, item);
                        break;
                    }
                }
                if (!isInserted)
                {
                    list.Add(item);
                }
            }
            catch (Exception e)
            {
                Log.Message("LoadImageByCreateDate>>" + item.Path + "/" + item.Name + e.Message);
            }
        }
        #endregion

        /// <summary>
        /// The folder album is found by exact Path match with the directory part, and the image by
        /// file name only. The album is removed whenever it is empty afterwards, even if no image
        /// matched.
        /// </summary>
        private static void RemoveFromFolderAlbum(IList<SFImageAlbumInfo> albums, string relativePath)
        {
            var parentAlbum = albums.Where(w => w.Path == Path.GetDirectoryName(relativePath)).FirstOrDefault();
            if (parentAlbum != null)
            {
                var removeFile = parentAlbum.imageInfos.Where(w => w.Name == Path.GetFileName(relativePath)).FirstOrDefault();
                if (removeFile != null)
                {
                    parentAlbum.imageInfos.Remove(removeFile);
                }
                if (parentAlbum.imageInfos.Count == 0)
                {
                    albums.Remove(parentAlbum);
                }
            }
        }

        /// <summary>
        /// The recycle bin is found by OrderIndex, and the image by exact directory and file name
        /// match; the bin disappears once its last image is removed.
        /// </summary>
        private static void RemoveFromRecyleAlbum(IList<SFImageAlbumInfo> albums, string relativePath)
        {
            var album = albums.Where(c => c.OrderIndex == RECYCLEBIN).FirstOrDefault();

            if (album != null)
            {
                var image = album.imageInfos.Where(w => w.Path == Path.GetDirectoryName(relativePath) && w.Name == Path.GetFileName(relativePath)).FirstOrDefault();
                if (image != null)
                {
                    album.imageInfos.Remove(image);
                    if (album.imageInfos.Count == 0)
                    {
                        albums.Remove(album);
                    }
                }
            }
        }

        /// <summary>
        /// Finds or creates the album for the image's folder using PathCompare. The camera
        /// directory gets OrderIndex 1, the screenshots directory 5 and every other folder 7.
        /// </summary>
        private static void LoadNormalAlbum(IList<SFImageAlbumInfo> albums, SFImageInfo image)
        {
            var folderAlbum = albums.Where(w => FilePathHelper.PathCompare(w.Path, image.Path)).FirstOrDefault();
            if (folderAlbum == null)
            {
                folderAlbum = new SFImageAlbumInfo();
                folderAlbum.Id = _index++;
                folderAlbum.imageInfos = new ObservableCollection<SFImageInfo>();
                folderAlbum.IsDirectory = true;
                folderAlbum.Path = image.Path;

                if (FilePathHelper.PathCompare(image.Path, DevicePaths.CameraDir))
                {
                    folderAlbum.OrderIndex = CAMERAALBUM;
                }
                else if (FilePathHelper.PathCompare(image.Path, DevicePaths.ScreenshotsDir))
                {
                    folderAlbum.OrderIndex = SCREENSHOT;
                }
                else
                {
                    folderAlbum.OrderIndex = OTHERALBUM;
                }
               
                // The album is placed in the list before its Name is set; placement depends only
                // on OrderIndex.
                InsertAlbumByOrderIndex(albums, folderAlbum);
                
                // Default name is the last '/' segment, so a path ending in "/DCIM/Trips" names
                // the album "Trips" unless RenameAlbumNameWithAlbum returns a localized name.
                string[] info = image.Path.Split('/');
                var albumName = info[info.Length- 1];

				var renameString = RenameAlbumNameWithAlbum(image.Path);
				if (renameString != null)
				{
					albumName = renameString;
				}
				folderAlbum.Name = albumName;
            }

            // Camera images are ordered by taken date, which needs EXIF data, so it is read first
            // when missing. Other folders use the created date.
            if (folderAlbum.OrderIndex == CAMERAALBUM)
            {
                if (image.ExifInfo == null)
                {
                    AlbumHelper.LoadExifDataForImage(image);
                }
                InsertImageByTakeDate(folderAlbum.imageInfos, image);
            }
            else
            {
                AddImageByCreateDate(folderAlbum.imageInfos, image);
            }

            // Links the image to its folder album even when the image was already present and not
            // added again.
            image.AlbumID = folderAlbum.Id;
        }

        /// <summary>
        /// An image can join several virtual albums at once; each loader checks its own rule and
        /// creates its album on first use.
        /// </summary>
        public static void LoadVirtualAlbum(IList<SFImageAlbumInfo> albums, SFImageInfo item)
        {
            LoadSelfieAlbum(albums, item);

            if (item.IsStar)
            {
                AddToStarAlbum(albums, item);
            }

            LoadScreenShotAlbum(albums, item);
        }

        private static void LoadScreenShotAlbum(IList<SFImageAlbumInfo> albums, SFImageInfo item)
        {
            SFImageAlbumInfo screenShotAlbum = albums.Where(w => w.OrderIndex == ALLSCREENALBUM).FirstOrDefault();

            // Only names starting with "fs" in any case are candidates. Their EXIF data is read
            // here to fill Width and Height before the shape test.
            if (item.Name.ToLower().StartsWith("fs"))
            {
                LoadExifDataForImage(item);
                // Counts as a long screenshot when either side is over 2.5 times the other and the
                // width exceeds 1024 and the height 307. For example, 1080 x 4000 qualifies, while
                // any 1024-wide image does not.
                if (item.Width / item.Height > 2.5 || item.Height / item.Width > 2.5)//长截图
                {
                    if (item.Width > 1024 && item.Height > 307)
                    {
                        if (screenShotAlbum == null)
                        {
                            screenShotAlbum = new SFImageAlbumInfo();
                            screenShotAlbum.IsVirtualAlbum = true;
                            screenShotAlbum.Name = AllScreenAlbumName;
                            screenShotAlbum.Path = AllScreenAlbumName;
                            screenShotAlbum.IsDirectory = true;
                            screenShotAlbum.Id = _index++;
                            screenShotAlbum.OrderIndex = ALLSCREENALBUM;
                            screenShotAlbum.imageInfos = new ObservableCollection<SFImageInfo>();
                            InsertAlbumByOrderIndex(albums, screenShotAlbum);
                        }

                        AddImageByCreateDate(screenShotAlbum.imageInfos, item);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when metadata is present or was read, and false for a null image, a missing
        /// file, no metadata or any parse error. On false, Width, Height and ExifInfo stay as they
        /// were.
        /// </summary>
        public static bool LoadExifDataForImage(SFImageInfo image, bool isFirstLoad = true)
        {
            if (image == null) return false;

            // TakeDate is reset to CreatedDate on every call, including when ExifInfo is already
            // set, and stays that way unless a valid encoded date is found below.
            image.TakeDate = image.CreatedDate;

            if (image.ExifInfo != null)
            {
                return true;
            }

            Dictionary<string, string> dic = null;
            try
            {
                if (File.Exists(image.PhotoFileFullName))
                {
                    dic = MetadataTagReader.ReadMetadataDictionary(image.PhotoFileFullName);
                }

                if (dic == null)
                {
                    return false;
                }

                string dateTimeDigitized;
                // Prefers System.Media.DateEncoded with System.Media.Time prefixed when present,
                // in which case only the first 8 characters of the encoded value are kept.
                // Otherwise it falls back to System.Media.DateTime.
                dic.TryGetValue("System.Media.DateEncoded", out dateTimeDigitized);
                if (string.IsNullOrEmpty(dateTimeDigitized))
                {
                    dic.TryGetValue("System.Media.DateTime", out dateTimeDigitized);
                }
                else
                {
                    string time;
                    dic.TryGetValue("System.Media.Time", out time);
                    if (!string.IsNullOrEmpty(time))
                    {
                        dateTimeDigitized = time + "-" + dateTimeDigitized.Substring(0, 8);
                    }
                }

                if (!string.IsNullOrEmpty(dateTimeDigitized))
                {
                    // "T" becomes "-" and then only the first two "-" are removed. The result must
                    // match "HH-mm-ss-yyyy:MM:dd" exactly, or ParseExact throws and the catch
                    // returns false.
                    dateTimeDigitized = dateTimeDigitized.Replace("T", "-");
                    Regex regex = new Regex("-");
                    dateTimeDigitized = regex.Replace(dateTimeDigitized, "", 2);

                    var date = DateTime.ParseExact(dateTimeDigitized, "HH-mm-ss-yyyy:MM:dd", CultureInfo.InvariantCulture);
                    // Dates not after 1970-01-01 local time are ignored, so such images keep
                    // CreatedDate as their taken date.
                    if (date.ToLocalTime() > new DateTime(1970, 1, 1))
                    {
                        image.TakeDate = date.ToLocalTime().ToString("yyyy:MM:dd HH:mm:ss");
                        image.TakeDateMonthDate = DateTimeHelper.GetMonthDate(date.ToLocalTime());
                        image.TakeDateWeekDate = DateTimeHelper.GetWeekDate(date.ToLocalTime());
                    }
                }

                // Dimensions are read as "width x height" split on " x ", defaulting to 100 each
                // when the key is absent; a non-numeric part throws into the catch.
                if (dic.ContainsKey("System.Image.Dimensions"))
                {
                    image.Width = Int32.Parse(dic["System.Image.Dimensions"].Split(new[] { " x " }, StringSplitOptions.None)[0]);
                }
                else
                {
                    image.Width = 100;
                }

                if (dic.ContainsKey("System.Image.Dimensions"))
                {
                    image.Height = Int32.Parse(dic["System.Image.Dimensions"].Split(new[] { " x " }, StringSplitOptions.None)[1]);
                }
                else
                {
                    image.Height = 100;
                }

                image.ExifInfo = dic;
                return true;
            }
            catch (Exception e)
            {
                Log.Message("ReadForFirstLoad Exif Failed! " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Matches file names whose base part starts with "IMG_" and ends with "_crop", ignoring
        /// case, so "img_0042_CROP.png" qualifies.
        /// </summary>
        private static void LoadSelfieAlbum(IList<SFImageAlbumInfo> albums, SFImageInfo item)
        {
            var selfieAlbum = albums.Where(w => w.OrderIndex == SELFIEALBUM).FirstOrDefault();

            if (Path.GetFileNameWithoutExtension(item.Name).StartsWith("IMG_", true, CultureInfo.InvariantCulture) &&
                Path.GetFileNameWithoutExtension(item.Name).EndsWith("_crop", true, CultureInfo.InvariantCulture))
            {
                if (selfieAlbum == null)
                {
                    selfieAlbum = new SFImageAlbumInfo();
                    selfieAlbum.Name = SelfieAlbumName;
                    selfieAlbum.Path = SelfieAlbumName;
                    selfieAlbum.OrderIndex = SELFIEALBUM;
                    selfieAlbum.IsVirtualAlbum = true;
                    selfieAlbum.Id = _index++;
                    selfieAlbum.imageInfos = new ObservableCollection<SFImageInfo>();
                    InsertAlbumByOrderIndex(albums, selfieAlbum);
                }

                AddImageByCreateDate(selfieAlbum.imageInfos, item);
            }
        }

        /// <summary>
        /// Keeps the list ordered by OrderIndex. With albums at 1, 5, 7, inserting 3 lands at index
        /// 1 between 1 and 5, and inserting 8 falls through to the end.
        /// </summary>
        private static void InsertAlbumByOrderIndex(IList<SFImageAlbumInfo> list, SFImageAlbumInfo info)
        {
            int count = list.Count;
            if (count == 0)
            { 

                list.Insert(0, info);
                return;
            }
            else if (count == 1)
            {
                // With a single album, an equal OrderIndex is appended after it.
                if (list[0].OrderIndex > info.OrderIndex)
                {
                    list.Insert(0, info);
                    return;
                }
                else
                {
                    list.Add(info);
                    return;
                }
            }
            else
            {
                for (int i = 0; i < count - 1; i++)
                {
                    if (i == 0)
                    {
                        // Before the first album when its OrderIndex is greater than or equal to
                        // the new one.
                        if (list[0].OrderIndex >= info.OrderIndex)
                        {
                            list.Insert(0, info);
                            return;
                        }
                    }

                    // Otherwise it goes after the first album whose neighbour's OrderIndex is at
                    // least the new one. So a new album at 7 in 1, 5, 7 lands before the existing
                    // 7 at index 2.
                    if (list[i].OrderIndex <= info.OrderIndex && list[i+1].OrderIndex >= info.OrderIndex)
                    {
                        list.Insert(i + 1, info);
                        return;
                    }
                }
            }
            list.Insert(list.Count , info);
        }

        /// <summary>
        /// Images deleted 30 or more whole days ago are skipped entirely. Others are marked
        /// IsDeleted and join the bin, which is created around the first one.
        /// </summary>
        private static void LoadRecyleAlbum(IList<SFImageAlbumInfo> albums, SFImageInfo item)
        {
            var recyleAlbum = albums.Where(w => w.OrderIndex == RECYCLEBIN).FirstOrDefault();
            if ((DateTime.Now - item.DeleteTime).Days >= 30)
            {
                return;
            }
            item.IsDeleted = true;
            if (recyleAlbum == null)
            {
                recyleAlbum = new SFImageAlbumInfo();
                recyleAlbum.Name = RecyleBinName;
                recyleAlbum.Path = RecyleBinName;
                recyleAlbum.OrderIndex = RECYCLEBIN;
                recyleAlbum.IsVirtualAlbum = true;
                recyleAlbum.imageInfos = new ObservableCollection<SFImageInfo>();
                recyleAlbum.IsDeleted = true;
                // The first image is added directly, since the new bin is empty and needs no
                // ordering or duplicate check.
                recyleAlbum.imageInfos.Add(item);
                InsertAlbumByOrderIndex(albums, recyleAlbum);
            }
            else
            {
                InsertImageByModifyDate(recyleAlbum.imageInfos, item);
            }
        }

        /// <summary>
        /// Turns the full recycle-bin path into the relative form image paths use, by cutting off
        /// the RootDir prefix and switching '\' to '/'. It then tests image.Path for that prefix.
        /// </summary>
        public static bool IsRecyleIamge(SFImageInfo image)
        {
            return image.Path.StartsWith(DevicePaths.RecyleBin.Remove(0, DevicePaths.RootDir.Length).Replace('\\', '/'));
        }

        /// <summary>
        /// Picks the first unused name by trying the base name, then the base name with 2, 3 and so
        /// on appended, and checking for an album with the path Pictures + "/" + name. It then
        /// creates that directory under RootDir and inserts the album selected and in edit mode.
        /// </summary>
        public static void CreateNewAlbum(IList<SFImageAlbumInfo> albums)
        {
            var baseName = Application.Current.Resources["NewAlbum"] as string;

            var newAlbum = new SFImageAlbumInfo();

            int i = 0;
            while (true)
            {
                i++;
                newAlbum.Name = i == 1 ? baseName : baseName + i;
                // An empty or null list accepts the base name at once. With a null list, the later
                // insert call would still dereference it.
                if (albums == null || albums.Count == 0)
                {
                    break;
                }
                else if (albums.Count > 0)
                {
                    if (albums.Where(c => c.Path == DevicePaths.Pictures + "/" + newAlbum.Name).Count() == 0)
                    {
                        break;
                    }
                }
            }

            newAlbum.IsEditing = true;
            newAlbum.IsDirectory = true;
            newAlbum.Path = DevicePaths.Pictures + "/" + newAlbum.Name;
            newAlbum.IsSelected = true;
            newAlbum.imageInfos = new ObservableCollection<SFImageInfo>();
            FileHelper.CreateDirectory(FilePathHelper.Combine(DevicePaths.RootDir, newAlbum.Path));
            // OrderIndex is never set here, so the album sorts by whatever default
            // SFImageAlbumInfo gives it.
            newAlbum.Id = _index++;
            InsertAlbumByOrderIndex(albums, newAlbum);
        }

        /// <summary>
        /// With the default flag, the path is compared against the relative recycle-bin prefix, as
        /// in IsRecyleIamge. With false, it is compared against the full DevicePaths.RecyleBin path
        /// unchanged.
        /// </summary>
        private static bool IsRecylePath(string relativePath, bool isStartWithSlash = true)
        {
            if (isStartWithSlash)
            {
                return relativePath.StartsWith(DevicePaths.RecyleBin.Remove(0, DevicePaths.RootDir.Length).Replace('\\', '/'));
            }
            else
            {
                return relativePath.StartsWith(DevicePaths.RecyleBin);
            }
        }

        #region rename folder album name with the folder in PhotoKit
        /// <summary>
        /// Maps well-known folders under PhoneRoot, either at the top level or under DCIM, to
        /// localized resource names. DCIM/UnknownAlbum shares the PhotokitData name, and PhoneRoot
        /// itself gets COMMON_PhoneAlbum.
        /// </summary>
        public static string RenameAlbumNameWithAlbum(string path)
        {
            string ret = null;

            if (FilePathHelper.PathCompare(path, DevicePaths.PhoneRoot + "/Camera"))
            {
                ret = Application.Current.Resources["Camera"] as string;
            }
            else if (FilePathHelper.PathCompare(path, DevicePaths.PhoneRoot + "/DCIM/Camera"))
            {
                ret = Application.Current.Resources["Camera"] as string;
            }
            else if (FilePathHelper.PathCompare(path, DevicePaths.PhoneRoot + "/Screenshots"))
            {
                ret = Application.Current.Resources["Screenshots"] as string;
            }
            else if (FilePathHelper.PathCompare(path, DevicePaths.PhoneRoot + "/DCIM/Screenshots"))
            {
                ret = Application.Current.Resources["Screenshots"] as string;
            }
            else if (FilePathHelper.PathCompare(path, DevicePaths.PhoneRoot + "/AppDownload"))
            {
                ret = Application.Current.Resources["AppDownload"] as string;
            }
            else if (FilePathHelper.PathCompare(path, DevicePaths.PhoneRoot + "/DCIM/AppDownload"))
            {
                ret = Application.Current.Resources["AppDownload"] as string;
            }
            else if (FilePathHelper.PathCompare(path, DevicePaths.PhoneRoot + "/Recents"))
            {
                ret = Application.Current.Resources["Recents"] as string;
            }
            else if (FilePathHelper.PathCompare(path, DevicePaths.PhoneRoot + "/Recycle"))
            {
                ret = Application.Current.Resources["Recycle"] as string;
            }
            else if (FilePathHelper.PathCompare(path, DevicePaths.PhoneRoot + "/Photokit_data"))
            {
                ret = Application.Current.Resources["PhotokitData"] as string;
            }
            else if (FilePathHelper.PathCompare(path, DevicePaths.PhoneRoot + "/DCIM/Photokit_data"))
            {
                ret = Application.Current.Resources["PhotokitData"] as string;
            }
            else if (FilePathHelper.PathCompare(path, DevicePaths.PhoneRoot + "/DCIM/UnknownAlbum"))
            {
                ret = Application.Current.Resources["PhotokitData"] as string;
            }
            else if (FilePathHelper.PathCompare(path, DevicePaths.PhoneRoot))
            {
                ret = Application.Current.Resources["COMMON_PhoneAlbum"] as string;
            }

            // Null means no match, and LoadNormalAlbum then keeps the folder's own last path
            // segment as the name.
            return ret;
        }

        #endregion

    }
}
