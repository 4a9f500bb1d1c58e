// Namespaces that the program's files name in a using directive (or an alias) while nothing is
// taken from them. (IxdaLia.App and IxdaLia.App.Helper are left out: a namespace IxdaLia.App would
// hide the App class, so those two using lines were removed.)
namespace DataContract
{
}

namespace Interop.Bonjour
{
}

namespace IxdaLia.Android.Common
{
}

namespace IxdaLia.CollectionSpace.DuplicateFilesService
{
}

namespace IxdaLia.CollectionSpace.SpaceView
{
}

namespace IxdaLia.Communicator.AsyncImageCacheManager
{
}

namespace IxdaLia.Communicator.Device
{
}

namespace IxdaLia.Communicator.Event
{
}

namespace IxdaLia.Communicator.Provider
{
}

namespace IxdaLia.Communicator.Settings
{
}

namespace IxdaLia.Core.Commands
{
}

namespace IxdaLia.Core.ContextMenus
{
}

namespace IxdaLia.Core.Helper
{
}

namespace IxdaLia.Core.Infrastructure
{
}

namespace IxdaLia.Core.Interface
{
}

namespace IxdaLia.Core.Message
{
}

namespace IxdaLia.Core.TSDispatcher
{
}

namespace IxdaLia.Core.TaskPools
{
}

namespace IxdaLia.DAL
{
}

namespace IxdaLia.Data
{
}

namespace IxdaLia.DataContract.ControlTransferPacket
{
}

namespace IxdaLia.DataContract.Event.UserTask
{
}

namespace IxdaLia.DataContract.FileDownload
{
}

namespace IxdaLia.DataContract.Models
{
}

namespace IxdaLia.FileSync.IntroGuide
{
}

namespace IxdaLia.FileSync.Intros
{
}

namespace IxdaLia.FileSync.Services
{
}

namespace IxdaLia.Framework.Logger
{
}

namespace IxdaLia.Framework.SystemLog
{
}

namespace IxdaLia.Main.Present.DeviceManager
{
}

namespace IxdaLia.Main.Present.MainServices
{
}

namespace IxdaLia.Main.Present.TransferModules
{
}

namespace IxdaLia.Main.Present.Windows
{
}

namespace IxdaLia.Modules.Settings
{
}

namespace IxdaLia.Modules.UpdateModule
{
}

namespace IxdaLia.PhoneSuiteResources.Resources
{
}

namespace IxdaLia.PlatformCommunicator.Network
{
}

namespace IxdaLia.Plugin.Extension.Receiver
{
}

namespace IxdaLia.Plugin.View
{
}

namespace IxdaLia.Resources.Languages
{
}

namespace IxdaLia.Setting.Model
{
}

namespace IxdaLia.Setting.View
{
}

namespace IxdaLia.Setting.ViewModel
{
}

namespace IxdaLia.Settings.SettingInfo.FileTransSetting
{
}

namespace IxdaLia.UI.Infrastructure.Extensions
{
}

namespace IxdaLia.UI.Main.Views
{
}

namespace IxdaLia.UI.Windows
{
}

namespace IxdaLia.UICommon.ContextMenus
{
}

namespace IxdaLia.UICommon.Extension
{
}

namespace IxdaLia.UICommon.Framework
{
}

namespace IxdaLia.UICommon.Helpers.Feedback
{
}

namespace IxdaLia.UICommon.PopupDialog
{
}

namespace IxdaLia.UICommon.Provider.Interface
{
}

namespace IxdaLia.UICommon.Res
{
}

namespace IxdaLia.UICommon.Resource
{
}

namespace IxdaLia.UICommon.Styles.ThirdStyle
{
}

namespace IxdaLia.UICommon.UserServer.Model
{
}

namespace IxdaLia.WlanNetInterop
{
}

namespace IxdaLia.WorkspaceTab.FileSpace.SpaceView
{
}
