/*
 * Code-behind for the download page: it marks its embedded view as the download variant and passes
 * reload and refresh requests to it with the download model type.
 */
using System.Runtime.CompilerServices;
using IxdaLia.Base;
using IxdaLia.Core.Enum;

namespace IxdaLia.Modules.Download.Views
{
  public partial class DownloadView : HSPCSuiteControl
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DownloadView()
    {
      this.InitializeComponent();
      // This must come after InitializeComponent, because the named element is assigned only
      // there.
      this.downloadViewEx.IsDownloadView = true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetFileData()
    {
      this.downloadViewEx.ReloadFileData(SFModelType.DownloadType);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RefreshCurrentFilePath()
    {
      this.downloadViewEx.RefreshCurrentFolder(SFModelType.DownloadType);
    }
  }
}
