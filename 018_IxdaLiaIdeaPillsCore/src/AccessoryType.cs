/*
 * Lists the file kinds an attachment can have, with explicit values in separate bands: 0–9 audio
 * and recordings, 20–24 video, 41–49 images, 60–82 documents, 100–103 archives.
 */
namespace IxdaLia.IdeaPills.Core
{
    public enum AccessoryType
    {
        BLOB = 0,
        VOICE = 1,
        RECORD = 2,
        MP3 = 3,
        M4A = 4,
        AAC = 5,
        FLAC = 6,
        MID = 7,
        WAV = 8,
        APE = 9,
        /// <summary>
        /// The leading underscore is needed because a C# identifier cannot begin with a digit, and
        /// the same holds for _7Z.
        /// </summary>
        _3GP = 20,
        MP4 = 21,
        TS = 22,
        WEBM = 23,
        MKV = 24,
        JPG = 41,
        JPEG = 42,
        PNG = 43,
        GIF = 44,
        BMP = 45,
        WEBP = 46,
        TIFF = 47,
        TIF = 48,
        WBMP = 49,
        DOC = 60,
        DOCM = 61,
        DOCX = 62,
        DOT = 63,
        DOTM = 64,
        DOTX = 65,
        KEY = 66,
        NUMBERS = 67,
        PAGES = 68,
        PDF = 69,
        RTF = 70,
        POT = 71,
        POTX = 72,
        PPT = 73,
        PPTM = 74,
        PPTX = 75,
        XLS = 76,
        XLSX = 77,
        XLT = 78,
        XLTX = 79,
        TXT = 80,
        MD = 81,
        ADOC = 82,
        _7Z = 100,
        APK = 101,
        RAR = 102,
        ZIP = 103,
    };
}
