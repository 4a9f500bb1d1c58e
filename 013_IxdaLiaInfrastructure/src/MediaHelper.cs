/*
 * Classifies files by extension as image, video or audio, and maps an extension to a bundled icon
 * path that can be returned as PNG bytes. It also rotates an image file in place. The three lookup
 * tables are static, built lazily on the first call of IsImage, IsVideo or IsAudio, and used only
 * as key sets. GetIconPath relies on those classifiers for whole families of extensions.
 * GetSettingsImage loads that path through WPF and passes the bitmap to BitmapImageToByteArray.
 * RotateAndSaveImage stands apart: it uses System.Drawing to rotate the pixels and overwrite the
 * source.
 */
using Microsoft.WindowsAPICodePack.Shell;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;

namespace IxdaLia.Infrastructure
{
    public class MediaHelper
    {
        #region constant

        /// <summary>
        /// 图片扩展名
        /// </summary>
        private static Dictionary<string, string> imageExts;

        /// <summary>
        /// 视频扩展名
        /// </summary>
        private static Dictionary<string, string> videoExts;

        /// <summary>
        /// 音频扩展名
        /// </summary>
        private static Dictionary<string, string> audioExts;

        #endregion

        /// <summary>
        /// 判断文件是否图片或视频
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsImageOrVideo(string filename)
        {
            // The check short-circuits: the video table is consulted only when the image test
            // fails, so it may still be unbuilt after a call that returns true.
            return IsImage(filename) || IsVideo(filename);
        }
        /// <summary>
        /// 判断文件是否为图片
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsImage(string filename)
        {
            // Whatever FilePathHelper.GetExtension returns has its leading dots trimmed and is
            // lowercased. So ".JPG", "..jpg" and "jpg" all become "jpg", matching the dotless
            // lowercase keys.
            var ext = FilePathHelper.GetExtension(filename).TrimStart(new char[] { '.' });
            ext = ext.ToLower();
            // Built on first use and kept for the life of the process. The empty-string values are
            // never read; only ContainsKey is used.
            if (imageExts == null)
            {
                imageExts = new Dictionary<string, string>()
                {
                    {"jpg",""},
                    {"jpeg",""},
                    {"png",""},
                    { "tiff", "" },
                     {"bmp", "" },
                     { "gif", "" },
                     { "tif", "" },
                     { "tga", "" },
                     { "jng", "" },
                     { "ico",""}
                } ;
            }
            // Ten extensions count as images; anything outside the table gives false.
            return ext != null && imageExts.ContainsKey(ext);
        }
        /// <summary>
        /// 判断文件是否为视频
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsVideo(string filename)
        {
            var ext = FilePathHelper.GetExtension(filename).TrimStart(new char[] { '.' });
            ext = ext.ToLower();
            if (videoExts == null)
            {
                // Five video extensions. "flv" is also in the audio table, so IsVideo and IsAudio
                // both answer true for it.
                videoExts = new Dictionary<string, string>()
                {
                    {"avi",""},
                    {"wmv",""},
                    {"flv",""},
                    { "mp4", "" },
                     {"mpg", "" }
                };
            }
            return ext != null && videoExts.ContainsKey(ext);
        }
        /// <summary>
        /// 判断文件是否为音频
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsAudio(string filename)
        {
            var ext = FilePathHelper.GetExtension(filename).TrimStart(new char[] { '.' });
            ext = ext.ToLower();
            if (audioExts == null)
            {
                // Fourteen audio extensions, built the same lazy way as the other tables.
                audioExts = new Dictionary<string, string>()
                {
                    { "aa",""},
                    { "aax",""},
                    { "aac",""},
                    { "flv",""},
                    { "m4a",""},
                    { "m4b",""},
                    { "m4p",""},
                    { "mp3",""},
                    { "mpc",""},
                    { "mogg",""},
                    { "oga",""},
                    { "ogg",""},
                    { "opus",""},
                    { "rm",""}
                 };
            }
            return ext != null && audioExts.ContainsKey(ext);
        }

        /// <summary>
        /// 获取图标路径
        /// </summary>
        /// <param name="ext"></param>
        /// <param name="isFolder"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetIconPath(string ext, bool isFolder)
        {

            // The result is imgPath followed by resName. For the named icons that is a relative
            // path such as "Resources/Icons/Pdf.png", which GetSettingsImage resolves.
            string imgPath = "Resources/";
            string resName = string.Empty;
            // ext is expected without a dot. Lowercasing lets "DOCX" and "docx" both reach the DOC
            // icon; a null ext throws NullReferenceException here.
            ext = ext.ToLower();
            // isFolder wins over any extension. After it the branches are tried from top to bottom
            // and the first match decides, so the audio table is tried before the image table,
            // which is tried before the video table.
            if (isFolder)
            {
                resName = "Icons/Folder.png";
            }
            else
                if (ext == "pdf")
            {
                resName = "Icons/Pdf.png";
            }
            else
                    if (ext == "txt")
            {
                resName = "Icons/Txt.png";
            }
            else
                        if (ext == "epub")
            {
                resName = "Icons/Ebook.png";
            }
            else
                            if (IsAudio(ext))
            {
                resName = "Icons/Audio.png";
            }
            else
                                if (ext == "doc" || ext == "docx")
            {
                resName = "Icons/DOC.png";
            }
            else
                                    if (ext == "ppt" || ext == "pptx")
            {
                resName = "Icons/PPT.png";
            }
            else
                                        if (ext == "xls" || ext == "xlsx")
            {
                resName = "Icons/XLS.png";
            }
            else
                                            if (ext == "zip")
            {
                resName = "Icons/Zip.png";
            }
            else
                                                if (ext == "rar")
            {
                resName = "Icons/Rar.png";
            }
            else
                                                    if (ext == "exe" || ext == "app" || ext == "msi" || ext == "apk" || ext == "dmg")
            {
                // Installer and package formats from several platforms share one icon.
                resName = "Icons/Setup.png";
            }
            else
                                                        if (IsImage(ext))
            {
                resName = "Icons/Image.png";
            }
            else
                                                            if (ext == "iso")
            {
                resName = "Icons/ISO.png";
            }
            else
                                                                if (ext == "bt")
            {
                resName = "Icons/Bt.png";
            }
            else
                                                                    if (ext == "ipa")
            {
                resName = "Icons/IOSApp.png";
            }
            else
                                                                        if (ext == "gba")
            {
                resName = "Icons/GBA.png";
            }
            else
                                                                            if (ext == "nds")
            {
                resName = "Icons/NDS.png";
            }
            else
                                                                                if (ext == "smc" || ext == "sfc")
            {
                resName = "Icons/SFC.png";
            }
            else
                                                                                    if (IsVideo(ext))
            {
                resName = "Icons/Video.png";
            }
            else
                                                                                        if (ext == "torrent")
            {
                resName = "Icons/Torrent.png";
            }
            else
                                                                                            if (ext == "thm")
            {
                resName = "Icons/Thm.png";
            }
            else
                                                                                                if (ext == "md" || ext == "markdown" || ext == "mdtxt")
            {
                resName = "Icons/Md.png";
            }
            else
                                                                                                    if (IsImage(ext))
            {
                imgPath = "";
            }
            else
            {
                // Anything no branch matched gets the UnSupport icon.
                resName = "Icons/UnSupport.png";
            }
            imgPath += resName;
            return imgPath;
        }

        /// <summary>
        /// 获取设置文件在应用中的图标
        /// </summary>
        /// <param name="ext"></param>
        /// <param name="isFolder"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] GetSettingsImage(string ext, bool isFolder)
        {
            string imgPath = GetIconPath(ext, isFolder);
            BitmapImage bitmap = new BitmapImage();
            // UriSource must be assigned between BeginInit and EndInit, because BitmapImage
            // rejects property changes after initialisation.
            bitmap.BeginInit();
            // imgPath may be relative; it is resolved against the application's base URI.
            bitmap.UriSource = new Uri(imgPath, UriKind.RelativeOrAbsolute);
            bitmap.EndInit();
            // The loaded icon is re-encoded as PNG bytes, whatever its source format.
            return BitmapImageToByteArray(bitmap);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] BitmapImageToByteArray(BitmapImage bitmapImage)
        {
            byte[] data = null;
            PngBitmapEncoder encoder = new PngBitmapEncoder();
            // A single frame built from the bitmap is the only content of the PNG.
            encoder.Frames.Add(BitmapFrame.Create(bitmapImage));
            using (MemoryStream stream = new MemoryStream())
            {
                // The whole PNG is built in memory. ToArray copies the written bytes out before
                // the stream is disposed.
                encoder.Save(stream);
                data = stream.ToArray();
            }
            return data;
        }

        /// <summary>
        /// 旋转图片并保存
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="orientation"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RotateAndSaveImage(string filename, uint orientation)
        {
            // The MemoryStream is not disposed separately because GDI+ needs the stream behind an
            // Image to stay open for the Image's lifetime.
            using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(filename))))
            {
                foreach (PropertyItem item in image.PropertyItems)
                {
                    // 0x0112 is the EXIF Orientation tag. Setting it to 1 (normal) stops viewers
                    // from applying the stored rotation again on top of the pixel rotation below.
                    // Only the first such tag is changed, and a file without one is left without
                    // one.
                    if (item.Id == 0x0112)     //纠正图片旋转角度
                    {
                        item.Value[0] = 1;
                        image.SetPropertyItem(item);
                        break;
                    }
                }
                // Only 90, 180 and 270 rotate, each clockwise. Any other value, 0 included, leaves
                // the pixels as they are, yet the file is still re-saved with the reset tag.
                RotateFlipType rotateFlipType = RotateFlipType.RotateNoneFlipNone;
                if (orientation == 90)
                {
                    rotateFlipType = RotateFlipType.Rotate90FlipNone;
                }
                else
                if (orientation == 180)
                {
                    rotateFlipType = RotateFlipType.Rotate180FlipNone;
                }
                else
                    if (orientation == 270)
                {
                    rotateFlipType = RotateFlipType.Rotate270FlipNone;
                }
                image.RotateFlip(rotateFlipType);
                ImageFormat imageFormat = ImageFormat.Jpeg;
                // Path.GetExtension keeps the dot, unlike the dotless form IsImage uses, so ".jpg"
                // is compared here. Any extension other than the four listed, such as ".tif",
                // keeps JPEG as the encoder, so JPEG data is written under the original name.
                string ext = Path.GetExtension(filename).ToLower();
                if (ext == ".jpg" || ext == ".jpeg")
                {
                    imageFormat = ImageFormat.Jpeg;
                }
                else
                    if (ext == ".bmp")
                {
                    imageFormat = ImageFormat.Bmp;
                }
                else
                        if (ext == ".png")
                {
                    imageFormat = ImageFormat.Png;
                }
                else
                            if (ext == ".gif")
                {
                    imageFormat = ImageFormat.Gif;
                }
                // The result overwrites the source file; the image was read into memory, so the
                // file is not held open.
                image.Save(filename, imageFormat);
            }
        }
    }

    
}
