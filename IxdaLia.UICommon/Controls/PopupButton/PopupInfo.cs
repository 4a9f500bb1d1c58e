using System.Windows.Media;

namespace IxdaLia.UICommon.Controls.PopupButton
{
    /// <summary>
    /// One entry of a popup button's list: its position, icon and title.
    /// </summary>
    public class PopupInfo
    {
        public int Index { get; set; }

        public ImageSource Icon { get; set; }

        public string Title { get; set; }
    }
}
