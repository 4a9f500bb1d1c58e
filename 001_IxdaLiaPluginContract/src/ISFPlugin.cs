using System.Windows;
namespace IxdaLia.PluginContract
{
    public interface ISFPlugin
    {
        /// <summary>
        /// The host hosts the returned element in its own window.
        /// </summary>
        FrameworkElement GetPluginView();

        event NotifyPluginInfo NotifyCurPluginInfo;

        void Dispose();
    }
    /// <summary>
    /// The type of info depends on type; handlers must cast accordingly, since the contract gives
    /// no typing beyond object.
    /// </summary>
    public delegate void NotifyPluginInfo(PluginInfoTypeEnum type, object info);

    public enum PluginInfoTypeEnum
    { 
        /// <summary>
        /// 表情包收藏夹个数改变
        /// </summary>
        IdeaPillsCount,
        /// <summary>
        /// 图片预览个数改变
        /// </summary>
        ImageCount,
        /// <summary>
        /// 需要切换到未连接的页面
        /// </summary>
        SelectUnconnectTab,
        /// <summary>
        /// 表情包收藏成功
        /// </summary>
        IdeaPillsSavedNotify,
        MusicInfo
    }

}
