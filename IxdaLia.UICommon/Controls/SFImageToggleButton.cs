using System.Windows.Controls.Primitives;

namespace IxdaLia.UICommon.Controls
{
    /// <summary>
    /// Toggle button drawn from images by its style.
    /// </summary>
    public partial class SFImageToggleButton : ToggleButton
    {
    }
}
