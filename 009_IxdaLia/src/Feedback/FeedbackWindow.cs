using System.Windows;

namespace IxdaLia.Feedback
{
    /// <summary>
    /// The feedback window opened from the settings controller.
    /// </summary>
    public class FeedbackWindow : Window
    {
        public FeedbackWindow()
        {
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
        }
    }
}
