/*
 * Lists file categories, with Unknown as the zero default.
 */
namespace IxdaLia.Core.Enum
{
    public enum SFFileKind
    {
        Unknown,
        Dirdirectory,
        APK,
        MOV,
        JPG,
        PDF
    }
}
