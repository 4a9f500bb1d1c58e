/*
 * A radio button for the left navigation that adds icon, checked-icon, title and count dependency
 * properties, and points WPF at a default style keyed by its own type, so its template can bind to
 * those values.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace IxdaLia.IdeaPills.UI.View.LeftNavigation
{
    public class SFRadioButton: RadioButton
    {
        /// <summary>
        /// None of these registrations passes metadata, so the string properties default to null
        /// and there are no change callbacks or coercion.
        /// </summary>
        public static readonly DependencyProperty IconStringProperty = DependencyProperty.Register("IconString", typeof(string), typeof(SFRadioButton));
        public static readonly DependencyProperty CheckedIconStringProperty = DependencyProperty.Register("CheckedIconString", typeof(string), typeof(SFRadioButton));
        public static readonly DependencyProperty TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(SFRadioButton));
        /// <summary>
        /// With no metadata, Count defaults to 0. The registered type is long, so setting it
        /// directly to an int is rejected; the getter's cast also relies on a long being stored.
        /// </summary>
        public static readonly DependencyProperty CountProperty = DependencyProperty.Register("Count", typeof(long), typeof(SFRadioButton));

        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        static SFRadioButton() 
        {
            // Without this override WPF would keep using the base RadioButton style, so a template
            // defined for SFRadioButton in a theme dictionary would never be applied.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SFRadioButton), new FrameworkPropertyMetadata(typeof(SFRadioButton)));
        }

        /// <summary>
        /// Bindings, styles and triggers call SetValue on the dependency property directly,
        /// bypassing these wrappers, so logic added to a setter would not run for them.
        /// </summary>
        public string IconString
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get => (string)GetValue(IconStringProperty);
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set => SetValue(IconStringProperty, value);
        }

        public string CheckedIconString
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get => (string)GetValue(CheckedIconStringProperty);
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set => SetValue(CheckedIconStringProperty, value);
        }

        public string Title
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get => (string)GetValue(TitleProperty);
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set => SetValue(TitleProperty, value);
        }

        public long Count
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get => (long)GetValue(CountProperty);
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            set => SetValue(CountProperty, value);
        }
    }
}
