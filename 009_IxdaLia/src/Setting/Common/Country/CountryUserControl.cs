using System.Linq;
using System.Windows.Controls;
using IxdaLia.Common.Country;

namespace IxdaLia.Setting.Common.Country
{
    /// <summary>
    /// Dialling code picker; starts on "+86".
    /// </summary>
    public class CountryUserControl : UserControl
    {
        private readonly ComboBox _codes = new ComboBox { DisplayMemberPath = "code" };

        public CountryUserControl()
        {
            var list = new IxdaLia.Common.Country.CountryCode().ReadCountryCode();
            _codes.ItemsSource = list;
            // With no "+86" entry nothing is selected, and CountryCode then returns an empty
            // string.
            _codes.SelectedItem = list.FirstOrDefault(c => c.code == "+86");
            Content = _codes;
        }

        /// <summary>
        /// The picked dialling code, e.g. "+86".
        /// </summary>
        public string CountryCode
        {
            get
            {
                var item = _codes.SelectedItem as CountryProperty;
                // Never null: an empty string when nothing is selected.
                return item == null ? string.Empty : item.code;
            }
        }
    }
}
