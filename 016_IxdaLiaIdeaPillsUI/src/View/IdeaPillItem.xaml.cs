/*
 * Code-behind for a collapsed idea pill row whose date and voice buttons both mark the pill for
 * scrolling and expand it, then 200 ms later pulse a flag on the IdeaPillShowModel to open the
 * date selector or play the voice. The delay continuation runs off the UI thread, so each pulse is
 * posted back through the control's Dispatcher.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using GalaSoft.MvvmLight.Messaging;

using IxdaLia.IdeaPills.Core;
using IxdaLia.IdeaPills.UI.Model;
using IxdaLia.Infrastructure.ConfigSettings;

namespace IxdaLia.IdeaPills.UI.View
{
    /// <summary>
    /// IdeaPillItem.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaPillItem : UserControl
    {
        public IdeaPillItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示日期选择按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dateButton_Click(object sender, RoutedEventArgs e)
        {
            IdeaPillShowModel dataContext = this.DataContext as IdeaPillShowModel;
            if(dataContext!=null)
            {
               dataContext.IsNeedScrollToCurrentItem = true;
               dataContext.IsExpanded = true;

               Task.Delay(200).ContinueWith(t => {
                   this.Dispatcher.BeginInvoke(new Action(() =>
                   {
                       // Setting the flag true and then false in one dispatcher call leaves it
                       // false; the true assignment serves only as a signal to whatever observes
                       // the property.
                       dataContext.IsOpenDateSelector = true;
                       dataContext.IsOpenDateSelector = false;
                   }));
               });
            }
        }


        private void SFImageButton_Click(object sender, RoutedEventArgs e)
        {
            IdeaPillShowModel dataContext = this.DataContext as IdeaPillShowModel;
            if (dataContext != null)
            {
                dataContext.IsNeedScrollToCurrentItem = true;
                dataContext.IsExpanded = true;

                Task.Delay(200).ContinueWith(t => {
                    this.Dispatcher.BeginInvoke(new Action(() => {
                        // Playback is signalled only when the pill has an audio file.
                        if (dataContext.IsExistAudioFile) {
                            dataContext.IsPalyVoice = true;
                            dataContext.IsPalyVoice = false;
                        }
                    }));
                });
            }
        }
    }
}
