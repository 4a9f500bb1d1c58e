/*
 * Static pass-through layer that sends file-list and thumbnail queries to the current data source,
 * handing the model and SD-card flag on unchanged.
 */
using System.Collections.Generic;
using IxdaLia.Communicator.Data;
using IxdaLia.Core;
using IxdaLia.Core.Model.File;
using System.Runtime.CompilerServices;

namespace DataQueryBridge
{
    class DataQuery
    {
        #region 查询接口
        /// <summary>
        /// NoInlining keeps each of these forwarding methods as its own call frame instead of
        /// letting the JIT fold it into the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static List<SFFileShowModel> QueryFilesFromSource(SFFileShowModel f, bool isSDCard = false)
        {
            return DataSource.Current.QueryFiles(f, isSDCard);
        }
        /// <summary>
        /// Same listing query as above, but routed to the data source variant that does not
        /// register a monitor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
public static List<SFFileShowModel> QueryFilesWithoutMonitor(SFFileShowModel f, bool isSDCard = false)
        {
            return DataSource.Current.QueryFiles_WithoutRegisterMonitor(f, isSDCard);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<string, byte[]> QueryThumbnailsFromSource(List<string> filenames, bool isSDCard = false)
        {
            return DataSource.Current.QueryFileThumbnails(filenames, isSDCard);
        }
        #endregion
    }
}
