/*
 * Code-behind for a view that only loads its XAML markup and holds no logic of its own.
 */
using System.Runtime.CompilerServices;
using System.Windows.Controls;

namespace IxdaLia.Modules.Download.Views
{
  public partial class EmptyDownloadView : UserControl
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public EmptyDownloadView()
    {
      this.InitializeComponent();
    }
  }
}
