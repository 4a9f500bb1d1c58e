using System.Windows.Controls;

namespace IxdaLia.UICommon.Controls
{
    /// <summary>
    /// Button drawn from images by its style.
    /// </summary>
    public partial class SFImageButton : Button
    {
    }
}
