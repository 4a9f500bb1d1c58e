using System.Windows.Controls;

namespace IxdaLia.UICommon.Controls
{
    /// <summary>
    /// Read-only text box that shows the text recognized while recording.
    /// </summary>
    public partial class RecordRecognizeTextBox : TextBox
    {
        /// <summary>
        /// Empties the box for a new recording: no text, no undo history, scrolled to the top.
        /// </summary>
        public void InitializeData()
        {
            Clear();
            UndoLimit = 0;
            UndoLimit = -1;
            ScrollToHome();
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            // Recognized text is appended, so the latest words are kept in view.
            ScrollToEnd();
        }
    }
}
