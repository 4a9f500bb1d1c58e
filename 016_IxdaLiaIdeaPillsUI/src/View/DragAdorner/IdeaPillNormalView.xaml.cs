/*
 * Plain user control whose content and behaviour come only from its markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace IxdaLia.IdeaPills.UI.View.DragAdorner
{
  /// <summary>
  /// IdeaPillNormalView.xaml 的交互逻辑
  /// </summary>
  public partial class IdeaPillNormalView : UserControl
  {
    public IdeaPillNormalView()
    {
      InitializeComponent();
    }
  }
}
