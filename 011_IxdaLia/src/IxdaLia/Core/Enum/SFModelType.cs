/*
 * Lists the kinds of content a model can hold. Each member takes an implicit sequential value,
 * starting with PictureType as 0. Inserting or reordering members therefore changes the stored
 * number of every later member.
 */
using System;

namespace IxdaLia.Core.Enum
{
    [Flags]
    public enum SFModelType
    {
        PictureType,

        AudioType,

        VideoType,

        DownloadType,

        FileType,

        SDCardType,

        ClipboardType,

        Recycle,
        Phone,
        LocalDownloadLib,
        Utility,
        UtilityApp,
        UtilityIcloud,
        UtilityMobileSync,
        None,
        DOCUMENT,
        MEMO,
        COLLECT,
        CHANGE_PASSWORD,
        ALBUM_NAME,
        Screenshot,
        Snapshot,
        ContactVCardFile,
        EventFile,
        SmsMessageFile,
        LocalFile,
        WIN8,
        PC_ALL_FILE,
        AppApk,
        AppPackage,
        AppPia,
        Gif,
        Webp,
        SFIcloudDrive,
        SFAudioArtistsType
    }
}
