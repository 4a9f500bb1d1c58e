/*
 * Plain user control whose content and behaviour come only from its markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace IxdaLia.IdeaPills.UI.View.DragAdorner
{
  /// <summary>
  /// DragAdornerView1.xaml 的交互逻辑
  /// </summary>
  public partial class DragAdornerView1 : UserControl
  {
    public DragAdornerView1()
    {
      InitializeComponent();
    }
  }
}
