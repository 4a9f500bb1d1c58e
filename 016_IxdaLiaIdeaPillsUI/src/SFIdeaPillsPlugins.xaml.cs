/*
 * Plugin host control exported through MEF under the IdeaPills contract, with a new instance for
 * each import. It returns itself as the plugin view and creates the idea pill view on first load,
 * placing it in MainFrame. On unload it tells that view to stop through SwitchNavToStopRecod. Pill
 * count changes from the data service reach the host through NotifyCurPluginInfo as
 * IdeaPillsCount.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using IxdaLia.IdeaPills.Core;
using IxdaLia.PluginContract;
using IxdaLia.IdeaPills.UI.Views.IdeaPill;
namespace IxdaLia.IdeaPills.UI
{
    /// <summary>
    /// 思考胶囊 插件目录
    /// </summary>
    [Export("IdeaPills", typeof(ISFPlugin))]
    [ExportMetadata("guid", "3fba7904-b1d2-4f5c-acdf-41d4179d0644")]
    [ExportMetadata("icon", "pack://application:,,,/IxdaLia.Resources;component/Image/left/Composite/menu_IdeaPills.png")]
    [ExportMetadata("order", "1")]
    [ExportMetadata("largeIcon", "pack://application:,,,/IxdaLia.Resources;component/Image/home/menu_IdeaPills_large.png")]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class SFIdeaPillsPlugins : UserControl, ISFPlugin
    {
        private SFIderPillsView mIdeaPillsView;
        public SFIdeaPillsPlugins()
        {
            InitializeComponent();
            this.Loaded += this.SFIdeaPillsPlugins_Loaded;
            this.Unloaded += this.SFIdeaPillsPlugins_Unloaded;
            // This subscription is made in the constructor, so counts are forwarded even before
            // the control loads.
            IdeaPillDataService.Get().NotifyAllPillCount += this.SFIdeaPillsPlugins_NotifyAllPillCount;
        }

        private void SFIdeaPillsPlugins_NotifyAllPillCount(object sender, int ideaPillCount)
        {
            // The null-conditional call drops a count while the host has no handler attached.
            NotifyCurPluginInfo?.Invoke(PluginInfoTypeEnum.IdeaPillsCount, ideaPillCount);
        }

        private void SFIdeaPillsPlugins_Unloaded(object sender, RoutedEventArgs e)
        {
            // Skipped when the control unloads without having loaded, since the view is then never
            // created.
            if (this.mIdeaPillsView != null)
            {
                this.mIdeaPillsView.SwitchNavToStopRecod();
            }
        }

        private SFIderPillsView IdeaPillsView
        {
            get
            {
                // The view is created on first access and then reused, so reloading the control
                // shows the same view.
                if (this.mIdeaPillsView == null)
                {
                    this.mIdeaPillsView = new SFIderPillsView();
                }
                return this.mIdeaPillsView;
            }
        }
        private void  SFIdeaPillsPlugins_Loaded(object sender, RoutedEventArgs e)
        {
            this.MainFrame.Content = IdeaPillsView;
        }

        public FrameworkElement GetPluginView()
        {
            return this;
        }

        public void Dispose()
        {

        }

        public event NotifyPluginInfo NotifyCurPluginInfo;
    }
}
