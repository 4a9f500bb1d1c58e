/*
 * A templated control that exposes Value and Maximum as double dependency properties; it holds no
 * logic of its own, so any fill its style draws must come from these two values.
 */
using System.Windows;
using System.Windows.Controls;

namespace IxdaLia.PhoneSuiteResources.Controls
{
    public class HSProgressBar : Control
    {
        /// <summary>
        /// Registered without metadata, so both properties default to 0.0, and nothing coerces
        /// Value to stay within Maximum.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(nameof(Value), typeof(double), typeof(HSProgressBar));

        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(nameof(Maximum), typeof(double), typeof(HSProgressBar));
        public double Value
        {
            get { return (double)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public double Maximum
        {
            get { return (double)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }
        static HSProgressBar()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HSProgressBar), new FrameworkPropertyMetadata(typeof(HSProgressBar)));
        }
    }
}
