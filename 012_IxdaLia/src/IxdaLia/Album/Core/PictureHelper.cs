/*
 * Makes album thumbnails with GDI+ and the Windows shell. The resizing paths center-crop the
 * source to the target width:height ratio and draw the crop onto a width×height bitmap using
 * QualityGraphics. They then encode it with a codec chosen from the source's raw format or file
 * extension, and return an Image or byte array or write a file. GetReduceImage instead returns the
 * thumbnail embedded in the file's metadata. When the file can't be decoded or carries no embedded
 * thumbnail, it falls back to a shell thumbnail converted to BMP bytes. Most failures are caught
 * and turned into null or false, some after being logged.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using IxdaLia.Infrastructure;
using Microsoft.WindowsAPICodePack.Shell;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace IxdaLia.Album.Core
{
    public class PictureHelper
    {
        /// <summary>
        /// Has the shape of GDI+'s GetThumbnailImageAbort callback; returning false means a
        /// thumbnail request using it is never stopped early.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static bool ThumbnailCallback()
        {
            return false;
        }

        /// <summary>
        /// 生成缩略图
        /// </summary>
        /// <param name="width">缩略图宽</param>
        /// <param name="height">缩略图高</param>
        [MethodImpl(MethodImplOptions.NoInlining)] private static Image MakeThumbnail(Image originImage, int width, int height)
        {
            // Center-crops the source to the width:height ratio before scaling, so the thumbnail
            // is filled without stretching. Any exception while cropping, drawing or encoding
            // makes the method return null.
            int finalWidth = width;
            int finalHeight = height;
            int x = 0, y = 0;
            int ow = originImage.Width;
            int oh = originImage.Height;
            try
            {
                // The source is wider than the target ratio, so the full height is kept and a
                // centered band of width is taken. For 4000×1000 into 200×100, ow = 1000*200/100 =
                // 2000 and x = (4000-2000)/2 = 1000.
                if ((double)originImage.Width / (double)originImage.Height > (double)finalWidth / (double)finalHeight)
                {
                    oh = originImage.Height;
                    ow = originImage.Height * finalWidth / finalHeight;
                    y = 0;
                    x = (originImage.Width - ow) / 2;
                }
                else
                {
                    // Otherwise the full width is kept and equal amounts are cut from top and
                    // bottom. For 4000×3000 into 200×100, oh = 4000*100/200 = 2000 and y =
                    // (3000-2000)/2 = 500.
                    ow = originImage.Width;
                    oh = originImage.Width * height / finalWidth;
                    x = 0;
                    y = (originImage.Height - oh) / 2;
                }
                using (var bitmap = new Bitmap(width, height))
                using (var g = QualityGraphics(originImage, bitmap))
                {
                    g.DrawImage(originImage, new Rectangle(0, 0, finalWidth, finalHeight), new Rectangle(x, y, ow, oh), GraphicsUnit.Pixel);
                    using (var ep = new EncoderParameters(1))
                    {
                        ep.Param[0] = new EncoderParameter(Encoder.Quality, 100L);
                        // The stream stays open because GDI+ needs it for as long as the returned image is used.
                        var stream = new MemoryStream();
                        {
                            // The encoder is the one whose FormatID matches the source's raw
                            // format, so a JPEG source is re-encoded as JPEG at quality 100.
                            bitmap.Save(stream,
                                        ImageCodecInfo.GetImageEncoders()
                                                      .Where(codecInfo => codecInfo.FormatID.Equals(originImage.RawFormat.Guid))
                                                      .FirstOrDefault(), ep);
                            return Image.FromStream(stream);
                        }
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 指定宽高生成缩略图
        /// </summary>
        /// <param name="originalImagePath">源图路径（物理路径）</param>
        /// <param name="width">缩略图宽度</param>
        /// <param name="height">缩略图高度</param>
        [MethodImpl(MethodImplOptions.NoInlining)] public static byte[] GetReduceImage(string originalImagePath, int width, int height)
        {
            try
            {
                // The result is either the thumbnail stored in the file's metadata or a shell
                // thumbnail, not a freshly resized image. Passing false, false skips embedded
                // color management and full validation of the image data when decoding.
                var fs = File.OpenRead(originalImagePath);
                Image image;
                try
                {
                    image = Image.FromStream(fs, false, false);
                }
                catch (ArgumentException)
                {
                    // Files GDI+ cannot decode, such as videos, use the shell thumbnail.
                    fs.Close();
                    return GetBytesFromShellFileThumbnail(originalImagePath);
                }
                var exif = false;
                // 0x501B is the GDI+ thumbnail-data property tag; finding it means the file
                // carries its own preview image, as camera JPEGs often do in their EXIF data.
                for (var i = 0; i < image.PropertyIdList.Length; i++)
                {
                    if (image.PropertyIdList[i] == 0x501B)
                    {
                        exif = true;
                        break;
                    }
                }
                if (!exif)
                {
                    fs.Close();
                    image.Dispose();
                    return GetBytesFromShellFileThumbnail(originalImagePath);
                }
                // The property is read while the image and its stream are still open; after they
                // are closed, only its Value bytes are used.
                var thumbnailProperty = image.GetPropertyItem(0x501B);
                fs.Close();
                image.Dispose();
                if (thumbnailProperty.Value == null)
                {
                    return GetBytesFromShellFileThumbnail(originalImagePath);
                }
                // These are the raw embedded bytes, usually a compressed image, whereas the shell
                // fallback returns BMP bytes.
                return thumbnailProperty.Value;
            }
            catch (Exception e)
            {
                // Any other failure, including a missing or unreadable file, is logged with its
                // message and stack trace and yields null.
                Log.Message("创建缩略图错误：" + e.Message);
                Log.Message("创建缩略图错误：" + e.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Does the same center-crop as MakeThumbnail but returns encoded bytes. Here the codec is
        /// chosen by file extension rather than by raw format.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private static byte[] GetReducedImage(string originalImagePath, int width, int height)
        {
            Log.Message("转换图片" + originalImagePath);
            Image originImage = null;
            MemoryStream ms = null;
            using (var fs = new FileStream(originalImagePath, FileMode.Open, FileAccess.Read))
            {
                // The whole file is copied into memory, so the FileStream can close at the end of
                // this block while the image keeps using ms. ms is closed only in the finally
                // below.
                var length = (int)fs.Length;
                var imageBytes = new byte[length];
                fs.Read(imageBytes, 0, length);
                ms = new MemoryStream(imageBytes);
                originImage = Image.FromStream(ms);
            }
            using (originImage)
            {
                var extension = Path.GetExtension(originalImagePath);
                int finalWidth = width;
                int finalHeight = height;
                int x = 0, y = 0;
                int ow = originImage.Width;
                int oh = originImage.Height;
                try
                {
                    if ((double)originImage.Width / (double)originImage.Height > (double)finalWidth / (double)finalHeight)
                    {
                        oh = originImage.Height;
                        ow = originImage.Height * finalWidth / finalHeight;
                        y = 0;
                        x = (originImage.Width - ow) / 2;
                    }
                    else
                    {
                        ow = originImage.Width;
                        oh = originImage.Width * height / finalWidth;
                        x = 0;
                        y = (originImage.Height - oh) / 2;
                    }
                    using (var bitmap = new Bitmap(width, height))
                    using (var g = QualityGraphics(originImage, bitmap))
                    {
                        g.DrawImage(originImage, new Rectangle(0, 0, finalWidth, finalHeight), new Rectangle(x, y, ow, oh), GraphicsUnit.Pixel);
                        using (var ep = new EncoderParameters(1))
                        {
                            ep.Param[0] = new EncoderParameter(Encoder.Quality, 100L);
                            using (MemoryStream stream = new MemoryStream())
                            {
                                bitmap.Save(stream,
                                            ImageCodecInfo.GetImageEncoders()
                                                          .Where(codecInfo => codecInfo.FilenameExtension.Contains(extension.ToUpperInvariant()))
                                                          .FirstOrDefault(), ep);
                                // StreamToBytes rewinds the stream itself, so no seek is needed
                                // after Save.
                                return StreamToBytes(stream);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors while cropping or encoding are logged and become null. Errors while
                    // opening or decoding the file happen before this try and reach the caller.
                    Log.Message("GetReducedImage..." + ex.StackTrace);
                    Log.Message("GetReducedImage..." + ex.Message);
                    return null;
                }
                finally
                {
                    originImage.Dispose();
                    ms.Close();
                    ms.Dispose();
                    // Forces a full collection and waits for pending finalizers on every call,
                    // which blocks the caller until those finalizers finish.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
            }
        }

        /// <summary>
        /// 用于获取第一帧图片
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private static byte[] GetBytesFromShellFileThumbnail(string originalImagePath)
        {
            // Asks the Windows shell, through the API Code Pack, for its large thumbnail of the
            // file. This also covers videos and other files GDI+ cannot decode, and the bitmap is
            // returned as uncompressed BMP bytes.
            using (var shellFile = ShellFile.FromFilePath(originalImagePath))
            using (Bitmap shellThumb = shellFile.Thumbnail.LargeBitmap)
            {
                return ImageToBytes(shellThumb);
            }
        }

        /// <summary>
        /// Copies the whole stream from its start, whatever its current position. The stream must
        /// support Seek and Length.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static byte[] StreamToBytes(Stream stream)
        {
            var bytes = new byte[stream.Length];
            stream.Seek(0, SeekOrigin.Begin);
            stream.Read(bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>
        /// Returns null for a null image. Otherwise the image is copied into a new Bitmap and saved
        /// as BMP, so the output format never depends on the source format.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public static byte[] ImageToBytes(Image img)
        {
            byte[] bytes = null;
            if (img != null)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    var bitmap = new Bitmap(img);
                    bitmap.Save(ms, ImageFormat.Bmp);
                    bytes = new byte[ms.Length];
                    ms.Position = 0;
                    ms.Read(bytes, 0, bytes.Length);
                }
            }
            return bytes;
        }

        /// <summary>
        /// 指定宽高生成缩略图
        /// </summary>
        /// <param name="originalImagePath">源图路径（物理路径）</param>
        /// <param name="targetFilePath">缩略图路径（物理路径）</param>
        /// <param name="width">缩略图宽度</param>
        /// <param name="height">缩略图高度</param>
        [MethodImpl(MethodImplOptions.NoInlining)] public static bool GetReducedImage(int width, int height, string originalImagePath, string targetFilePath)
        {
            // The source is loaded before the try, so a missing or undecodable file throws to the
            // caller instead of returning false. Image.FromFile keeps the file open until the
            // finally disposes the image.
            var originImage = Image.FromFile(originalImagePath);
            var extension = Path.GetExtension(originalImagePath);

            //随着图片长宽的比例来进行截取图片
            int finalWidth = width;
            int finalHeight = height;
            int x = 0, y = 0;
            int ow = originImage.Width;
            int oh = originImage.Height;
            try
            {
                if ((double)originImage.Width / (double)originImage.Height > (double)finalWidth / (double)finalHeight)
                {
                    oh = originImage.Height;
                    ow = originImage.Height * finalWidth / finalHeight;
                    y = 0;
                    x = (originImage.Width - ow) / 2;
                }
                else
                {
                    ow = originImage.Width;
                    oh = originImage.Width * height / finalWidth;
                    x = 0;
                    y = (originImage.Height - oh) / 2;
                }
                using (var bitmap = new Bitmap(width, height))
                using (var g = QualityGraphics(originImage, bitmap))
                {
                    g.DrawImage(originImage, new Rectangle(0, 0, finalWidth, finalHeight), new Rectangle(x, y, ow, oh), GraphicsUnit.Pixel);
                    using (var ep = new EncoderParameters(1))
                    {
                        ep.Param[0] = new EncoderParameter(Encoder.Quality, 100L);
                        // Writes straight to targetFilePath with the codec matched by the source
                        // extension. True is returned only after Save succeeds, and false for any
                        // exception during cropping or saving.
                        bitmap.Save(targetFilePath,
                                    ImageCodecInfo.GetImageEncoders()
                                                  .Where(codecInfo => codecInfo.FilenameExtension.Contains(extension.ToUpperInvariant()))
                                                  .FirstOrDefault(), ep);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                originImage.Dispose();
            }
        }

        /// <summary>
        /// Gives the output bitmap the source's DPI and returns a Graphics set up for high-quality
        /// bicubic scaling, smoothing, pixel offset and compositing. The caller owns the Graphics
        /// and must dispose it, which every caller here does with a using block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] private static Graphics QualityGraphics(Image originImage, Bitmap bitmap)
        {
            bitmap.SetResolution(originImage.HorizontalResolution, originImage.VerticalResolution);
            Graphics graphic = Graphics.FromImage(bitmap);
            graphic.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphic.SmoothingMode = SmoothingMode.HighQuality;
            graphic.PixelOffsetMode = PixelOffsetMode.HighQuality;
            graphic.CompositingQuality = CompositingQuality.HighQuality;
            return graphic;
        }
        public string ErrMessage;
    }
}
