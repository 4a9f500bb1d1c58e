using System.Windows.Controls;

namespace IxdaLia.UICommon.Controls
{
    /// <summary>
    /// Button drawn from an image by its style.
    /// </summary>
    public partial class ImageButton : Button
    {
    }
}
