/*
 * Contract for listing download files under a given folder model and fetching thumbnail bytes
 * keyed by file name. Every method's optional isSDCard flag defaults to false.
 */
using IxdaLia.Core.Model.File;
using System.Collections.Generic;

namespace IxdaLia.Core
{
    public interface IDownloadManager
    {
        List<SFFileShowModel> QueryDownloadFiles(SFFileShowModel f, bool isSDCard = false);
        Dictionary<string, byte[]> QueryFileThumbnails(List<string> filenames, bool isSDCard = false);

        List<SFFileShowModel> QueryDownloadFiles_WithoutRegisterMonitor(SFFileShowModel f, bool isSDCard = false);
    }
}
