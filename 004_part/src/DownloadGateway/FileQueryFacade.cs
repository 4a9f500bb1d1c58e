/*
 * Passes folder-listing and thumbnail queries straight to DataSource.Current, forwarding the
 * folder or filename list and the isSDCard flag unchanged. The two folder queries differ only in
 * which DataSource method they call; the no-monitor variant calls the _WithoutRegisterMonitor
 * query.
 */
using System.Collections.Generic; using System.Runtime.CompilerServices; using IxdaLia.Core.Model.File; using IxdaLia.Communicator.Data; namespace DownloadGateway { internal class FileQueryFacade { [MethodImpl(MethodImplOptions.NoInlining)]public static List<SFFileShowModel> QueryFiles(SFFileShowModel folder, bool isSDCard = false){
return DataSource.Current.QueryDownloadFiles(folder, isSDCard);
} [MethodImpl(MethodImplOptions.NoInlining)]public static List<SFFileShowModel> QueryFilesWithoutMonitor(SFFileShowModel folder, bool isSDCard = false){
return DataSource.Current.QueryDownloadFiles_WithoutRegisterMonitor(folder, isSDCard);
} [MethodImpl(MethodImplOptions.NoInlining)]public static Dictionary<string, byte[]> QueryThumbnails(List<string> filenames, bool isSDCard = false){
return DataSource.Current.QueryFileThumbnails(filenames, isSDCard);
} } }
