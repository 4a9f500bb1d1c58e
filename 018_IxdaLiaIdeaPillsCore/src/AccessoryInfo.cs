/*
 * Models one attachment of a pill for data binding: most setters store a value and pass the
 * property name to the base class's NotifyPropertyChanged, while Id, Type and PillId store
 * silently. FullFileName accepts only paths that contain a fixed backslash-bounded directory
 * segment, and accepting one also sets the icon path and the thumbnail flag. NeedDownload stays
 * true until such a path has been accepted. IsImage and IsVideo are computed from Type, and fall
 * back to the file name's extension through GetAttachmentTypeByExtName when Type is BLOB. Download
 * state (IsDownloading, IsDownLoadError, PercentDone) is held here for callers to update.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Media.Imaging;
using IxdaLia.IdeaPill.Core;
using IxdaLia.Infrastructure;

namespace IxdaLia.IdeaPills.Core;

/// <summary>
/// [Serializable] puts every field except _SrcImage into binary serialization, so any field of a
/// non-serializable type added here needs [NonSerialized] too.
/// </summary>
[Serializable]
public class AccessoryInfo : NotifyProperty
{
    private string _Icon;
    private string _FullName;
    private bool _isThumbnailExist;
    private bool _isDownload;
    private bool _isDownloadError;
    /// <summary>
    /// BitmapSource is kept out of serialization, so after deserialization Thumbnail is null until
    /// it is assigned again.
    /// </summary>
    [NonSerialized] private BitmapSource _SrcImage;
    private string _FileName;
    private int _ID;
    private AccessoryType _Type;
    private int _PillID;
    private int _PercentDone;

    public string Icon
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _Icon;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _Icon = value;
            NotifyPropertyChanged("Icon");
        }
    }

    public string FullFileName
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _FullName;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // A null value, or one without the segment, leaves _FullName, Icon and the flags as
            // they were, yet the FullFileName notification at the end is still raised.
            if (value != null && value.Contains("\\48d30596-2ae8-415f-9988-2a32ec97cf59\\"))
            {
                // The path is stored before Icon and IsExistThumbnail are set, so handlers
                // reacting to those notifications already read the new path.
                _FullName = value;
                if (MediaHelper.IsImage(value))
                {
                    IsImage = true;
                }
                else if (MediaHelper.IsVideo(value))
                {
                    IsVideo = true;
                }

                Icon = IdeaPillUtils.GetIconPath(value);
                IsExistThumbnail = true;
            }

            NotifyPropertyChanged("FullFileName");
        }
    }

    public bool IsExistThumbnail
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _isThumbnailExist;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _isThumbnailExist = value;
            NotifyPropertyChanged("IsExistThumbnail");
        }
    }

    public bool IsDownloading
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _isDownload;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _isDownload = value;
            NotifyPropertyChanged("IsDownloading");
        }
    }

    public bool IsDownLoadError
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _isDownloadError;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _isDownloadError = value;
            NotifyPropertyChanged("IsDownLoadError");
        }
    }

    public bool IsImage
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            // For BLOB the stored type is ignored and the answer comes from the extension of
            // _FileName, so a null _FileName makes GetAttachmentTypeByExtName throw here.
            if (Type == AccessoryType.BLOB)
            {
                // Example: _FileName "scan.PNG" gives ".png" and so PNG, which counts as an image
                // only if PNG is declared inside the range tested below.
                var type = GetAttachmentTypeByExtName(_FileName);
                // This range test depends on enum order: every image type must sit between JPG and
                // WBMP, and nothing else may.
                return type >= AccessoryType.JPG && type <= AccessoryType.WBMP;
            }

            return Type >= AccessoryType.JPG && Type <= AccessoryType.WBMP;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { }
    }

    public bool IsVideo
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            if (Type == AccessoryType.BLOB)
            {
                var type = GetAttachmentTypeByExtName(_FileName);
                // As with images, enum declaration order decides which types count as video: every
                // member declared from MP4 through MKV qualifies.
                return type >= AccessoryType.MP4 && type <= AccessoryType.MKV;
            }

            return Type >= AccessoryType.MP4 && Type <= AccessoryType.MKV;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { }
    }

    public BitmapSource Thumbnail
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _SrcImage;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _SrcImage = value;
            NotifyPropertyChanged("Thumbnail");
        }
    }

    public string FileName
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _FileName;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _FileName = value;
            NotifyPropertyChanged("FileName");
        }
    }

    /// <summary>
    /// Id, Type and PillId raise no change notification, and a change to Type does not notify the
    /// computed IsImage or IsVideo either.
    /// </summary>
    public int Id
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _ID;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => _ID = value;
    }

    public AccessoryType Type
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _Type;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => _Type = value;
    }

    public int PillId
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _PillID;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => _PillID = value;
    }

    /// <summary>
    /// True while the FullFileName setter has not accepted a path, because that setter only stores
    /// values that contain the same segment. For example, a new instance needs a download, and one
    /// given a path under that segment does not.
    /// </summary>
    public bool NeedDownload
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => (FullFileName == null) || !FullFileName.Contains("\\48d30596-2ae8-415f-9988-2a32ec97cf59\\");
    }

    public int PercentDone
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _PercentDone;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // The value is stored as given, with no clamping to 0..100.
            _PercentDone = value;
            NotifyPropertyChanged("PercentDone");
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static AccessoryType GetAttachmentTypeByExtName(string fileName)
    {
        // Path.GetExtension returns the last extension with its dot, and lowercasing makes the
        // match ignore case. "Clip.MP4" gives ".mp4" and MP4, "a.tar.gz" gives ".gz" and so BLOB,
        // and a name with no extension gives an empty string and BLOB. A null fileName yields null
        // here, so ToLower throws.
        var extName = Path.GetExtension(fileName).ToLower();
        switch (extName)
        {
            case ".3gp":
                return AccessoryType._3GP;
            case ".aac":
                return AccessoryType.AAC;
            case ".ape":
                return AccessoryType.APE;
            case ".apk":
                return AccessoryType.APK;
            case ".7z":
                return AccessoryType._7Z;
            case ".bmp":
                return AccessoryType.BMP;
            case ".doc":
                return AccessoryType.DOC;
            case ".docx":
                return AccessoryType.DOCX;
            case ".dot":
                return AccessoryType.DOT;
            case ".dotm":
                return AccessoryType.DOTM;
            case ".dotx":
                return AccessoryType.DOTX;
            case ".gif":
                return AccessoryType.GIF;
            case ".jpg":
                return AccessoryType.JPG;
            case ".jpeg":
                return AccessoryType.JPEG;
            case ".png":
                return AccessoryType.PNG;
            case ".key":
                return AccessoryType.KEY;
            case ".numbers":
                return AccessoryType.NUMBERS;
            case ".pages":
                return AccessoryType.PAGES;
            case ".pdf":
                return AccessoryType.PDF;
            case ".rtf":
                return AccessoryType.RTF;
            case ".pot":
                return AccessoryType.POT;
            case ".potx":
                return AccessoryType.POTX;
            case ".ppt":
                return AccessoryType.PPT;
            case ".pptm":
                return AccessoryType.PPTM;
            case ".pptx":
                return AccessoryType.PPTX;
            case ".xls":
                return AccessoryType.XLS;
            case ".xlsx":
                return AccessoryType.XLSX;
            case ".xlt":
                return AccessoryType.XLT;
            case ".xltx":
                return AccessoryType.XLTX;
            case ".txt":
                return AccessoryType.TXT;
            case ".flac":
                return AccessoryType.FLAC;
            case ".mid":
                return AccessoryType.MID;
            case ".m4a":
                return AccessoryType.M4A;
            case ".mp3":
                return AccessoryType.MP3;
            case ".wav":
                return AccessoryType.WAV;
            case ".adoc":
                return AccessoryType.ADOC;
            case ".webp":
                return AccessoryType.WEBP;
            case ".tif":
                return AccessoryType.TIF;
            case ".tiff":
                return AccessoryType.TIFF;
            case ".wbmp":
                return AccessoryType.WBMP;
            case ".webm":
                return AccessoryType.WEBM;
            case ".mkv":
                return AccessoryType.MKV;
            case ".mp4":
                return AccessoryType.MP4;
            case ".ts":
                return AccessoryType.TS;
            case ".md":
                return AccessoryType.MD;
            case ".rar":
                return AccessoryType.RAR;
            case ".zip":
                return AccessoryType.ZIP;
            // The ".rec" extension maps to RECORD, whose name differs from the extension.
            case ".rec":
                return AccessoryType.RECORD;
            // Every unlisted extension, including an empty one, becomes BLOB, the same type that
            // makes IsImage and IsVideo consult the file name instead of Type.
            default: return AccessoryType.BLOB;
        }
    }
}
