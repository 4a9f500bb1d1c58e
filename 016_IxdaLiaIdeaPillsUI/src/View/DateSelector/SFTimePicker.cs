using System;
using System.Windows.Controls;

namespace IxdaLia.IdeaPills.UI.View.DateSelector
{
    /// <summary>
    /// Time of day as an hour box and a minute box; DateTimeValue carries it on today's date.
    /// Text that is not a valid hour or minute reads as 0.
    /// </summary>
    public class SFTimePicker : UserControl
    {
        private readonly TextBox _hour = new TextBox { Width = 28, MaxLength = 2 };
        private readonly TextBox _minute = new TextBox { Width = 28, MaxLength = 2 };

        public SFTimePicker()
        {
            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(_hour);
            panel.Children.Add(new TextBlock { Text = ":" });
            panel.Children.Add(_minute);
            Content = panel;
            SetDefaultValue();
        }

        public DateTime? DateTimeValue
        {
            get
            {
                int.TryParse(_hour.Text, out int hour);
                int.TryParse(_minute.Text, out int minute);
                return DateTime.Today.AddHours(hour >= 0 && hour < 24 ? hour : 0).AddMinutes(minute >= 0 && minute < 60 ? minute : 0);
            }
            set
            {
                _hour.Text = value.HasValue ? value.Value.Hour.ToString("00") : string.Empty;
                _minute.Text = value.HasValue ? value.Value.Minute.ToString("00") : string.Empty;
            }
        }

        /// <summary>Sets the next full hour.</summary>
        public void SetDefaultValue()
        {
            DateTime next = DateTime.Now.AddHours(1);
            DateTimeValue = new DateTime(next.Year, next.Month, next.Day, next.Hour, 0, 0);
        }

        /// <summary>Puts the cursor in the hour box, its text selected.</summary>
        public void SetActive()
        {
            _hour.Focus();
            _hour.SelectAll();
        }
    }
}
