using System;
using System.Windows.Controls;

namespace IxdaLia.UICommon.Controls
{
    /// <summary>
    /// Text box for account, password and code fields; Password reads the entered text, and
    /// TextBoxChangedEvent follows every text change.
    /// </summary>
    public partial class WaterMaskTextBox : TextBox
    {
        public event EventHandler TextBoxChangedEvent;

        public string Password
        {
            get { return Text; }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            TextBoxChangedEvent?.Invoke(this, EventArgs.Empty);
        }
    }
}
