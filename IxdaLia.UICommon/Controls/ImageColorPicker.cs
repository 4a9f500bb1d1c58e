using System.Windows.Controls;

namespace IxdaLia.UICommon.Controls
{
    /// <summary>
    /// Image element of the picture preview.
    /// </summary>
    public partial class ImageColorPicker : Image
    {
    }
}
