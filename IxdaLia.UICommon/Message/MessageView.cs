using System.Windows;
using System.Windows.Controls;

namespace IxdaLia.UICommon.Message
{
    /// <summary>
    /// A short tip message, shown wrapped with some padding.
    /// </summary>
    public partial class MessageView : TextBlock
    {
        public MessageView()
        {
            TextWrapping = TextWrapping.Wrap;
            Padding = new Thickness(8);
        }
    }
}
