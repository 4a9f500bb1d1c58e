/*
 * Serves folder listings and thumbnails from one of two sources, chosen again on every call by
 * DataSource.Current.IsTestData. When that flag is set, the in-memory TestFileSource answers and
 * isSDCard is ignored, so both folder queries return the same children. Otherwise each call goes
 * through FileQueryFacade with its arguments unchanged.
 */
using System; using System.IO; using System.Threading; using System.Threading.Tasks; using System.Collections.Generic; using System.Runtime.CompilerServices; using IxdaLia.Core.Helper; using IxdaLia.Core.Model.File; using IxdaLia.Core.Model; using IxdaLia.Core; namespace IxdaLia.Download { public class DownloadManager : IDownloadManager { [MethodImpl(MethodImplOptions.NoInlining)]public List<SFFileShowModel> QueryDownloadFiles(SFFileShowModel f, bool isSDCard = false){
if (Communicator.Data.DataSource.Current.IsTestData)
{ return TestData.TestFileSource.FindChildren(f); }
// Only reached when test data is off; the SD-card flag matters from here on.
return DownloadGateway.FileQueryFacade.QueryFiles(f, isSDCard);
} [MethodImpl(MethodImplOptions.NoInlining)]public List<SFFileShowModel> QueryDownloadFiles_WithoutRegisterMonitor(SFFileShowModel f, bool isSDCard = false){
if (Communicator.Data.DataSource.Current.IsTestData)
{ return TestData.TestFileSource.FindChildren(f); }
return DownloadGateway.FileQueryFacade.QueryFilesWithoutMonitor(f, isSDCard);
} [MethodImpl(MethodImplOptions.NoInlining)]public Dictionary<string, byte[]> QueryFileThumbnails(List<string> filenames, bool isSDCard = false){
if (Communicator.Data.DataSource.Current.IsTestData)
{ return TestData.TestFileSource.LoadThumbnails(filenames); }
return DownloadGateway.FileQueryFacade.QueryThumbnails(filenames, isSDCard);
} } }
