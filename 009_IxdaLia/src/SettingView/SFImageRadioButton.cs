/*
 * Declares a RadioButton subclass that adds three dependency properties, two strings and a bool,
 * for a control template to bind to, and makes WPF look up a default style keyed on this type. The
 * properties only store values, and the bool's change callback is empty, so setting it triggers
 * nothing here.
 */
using System.Windows;
using System.Windows.Controls;

namespace IxdaLia.SettingView
{
    public class SFImageRadioButton : RadioButton
    {
        public static readonly DependencyProperty ContentTextProperty =
            DependencyProperty.Register("ContentText", typeof(string), typeof(SFImageRadioButton));

        public string ContentText
        {
            get
            {
                return (string)GetValue(ContentTextProperty);
            }
            set
            {
                SetValue(ContentTextProperty, value);
            }
        }

        public static readonly DependencyProperty ImageStringProperty =
            DependencyProperty.Register("ImageString", typeof(string), typeof(SFImageRadioButton));
        public string ImageString
        {
            get
            {
                return (string)GetValue(ImageStringProperty);
            }
            set
            {
                SetValue(ImageStringProperty, value);
            }
        }

        public static readonly DependencyProperty Backup1Property =
           DependencyProperty.Register("Backup1", typeof(bool), typeof(SFImageRadioButton), new PropertyMetadata(false, ((s, e) =>
           {
           })));

        public bool Backup1
        {
            get
            {
                return (bool)GetValue(Backup1Property);
            }
            set
            {
                SetValue(Backup1Property, value);
            }
        }

        /// <summary>
        /// Without this metadata override the control would keep the inherited RadioButton style,
        /// and a template that binds ContentText or ImageString would never be applied.
        /// </summary>
        static SFImageRadioButton()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(SFImageRadioButton),
             new FrameworkPropertyMetadata(typeof(SFImageRadioButton)));
        }
    }
}
