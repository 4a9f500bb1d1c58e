using System.Windows;
using System.Windows.Controls;

namespace IxdaLia
{
    /// <summary>
    /// Asks the user to connect the phone again, after its connection was closed or its
    /// information could not be read.
    /// </summary>
    public class ConnectHintView : UserControl
    {
        public enum ReConnectInfoType
        {
            NeedConnect,
            GetInfoFailed
        }

        public ConnectHintView(ReConnectInfoType infoType)
        {
            Content = new TextBlock
            {
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                Text = infoType == ReConnectInfoType.GetInfoFailed
                    ? "The phone's information could not be read. Please connect the phone again."
                    : "Please connect the phone again."
            };
        }
    }
}
