/*
 * Defines an empty-state control with no code of its own. It exposes three string dependency
 * properties for a main title, a detail text and an icon. Its appearance comes from a default
 * style keyed to the type.
 */
using System.Windows;
using System.Windows.Controls;

namespace IxdaLia.PhoneSuiteResources.Controls
{
    /// <summary>
    /// 空白试图
    /// </summary>
    public class EmplyView:UserControl
    {
        /// <summary>
        /// 主标题显示
        /// </summary>
        public static readonly DependencyProperty MainContentProperty;
        /// <summary>
        /// 明细资料显示
        /// </summary>
        public static readonly DependencyProperty DetailContentProperty;
        /// <summary>
        /// 图标提示
        /// </summary>
        public static readonly DependencyProperty ImageIconProperty;

        static EmplyView()
        {
            // The properties are registered without metadata, so each one is null until it is set
            // or bound.
            MainContentProperty = DependencyProperty.Register("MainContent", typeof(string), typeof(EmplyView));
            DetailContentProperty = DependencyProperty.Register("DetailContent", typeof(string), typeof(EmplyView));
            ImageIconProperty = DependencyProperty.Register("ImageIcon", typeof(string), typeof(EmplyView));

            // Overriding DefaultStyleKey makes WPF look up a style keyed by EmplyView in the theme
            // resources, instead of using the style inherited from UserControl.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(EmplyView), new FrameworkPropertyMetadata(typeof(EmplyView)));
        }

        /// <summary>
        /// 大标题
        /// </summary>
        public string MainContent
        {
            // These wrappers only call GetValue and SetValue. XAML bindings and styles set the
            // dependency property directly, so any extra logic added here would be skipped.
            get { return (string)GetValue(MainContentProperty); }
            set { SetValue(MainContentProperty, value); }
        }

        /// <summary>
        /// 明细
        /// </summary>
        public string DetailContent
        {
            get { return (string)GetValue(DetailContentProperty); }
            set { SetValue(DetailContentProperty, value); }
        }

        /// <summary>
        /// 显示图标
        /// </summary>
        public string ImageIcon
        {
            get { return (string)GetValue(ImageIconProperty); }
            set { SetValue(ImageIconProperty, value); }
        }
    }
}
