// Namespaces that the album's files name in a using directive while nothing is taken from them.
namespace IxdaLia.Album.Core.Constant
{
}

namespace IxdaLia.Album.Message
{
}

namespace IxdaLia.Core.Command
{
}

namespace IxdaLia.Core.Constant
{
}

namespace IxdaLia.Core.Helper
{
}

namespace IxdaLia.Core.ViewModel
{
}

namespace IxdaLia.Infrastructure.Dispatcher
{
}

namespace IxdaLia.Infrastructure.FileSync
{
}

namespace IxdaLia.InterfaceContract.FileSync
{
}

namespace IxdaLia.UICommon.Spine
{
}
