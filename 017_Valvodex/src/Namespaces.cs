// Namespaces that 017's files name in a using directive while nothing is taken from them
// (IdeaPillSyncController.cs, ShareLocalClient.cs, CloudCoding.cs, DefaultNetClient.cs, ShareService.cs).
namespace IxdaLia.App.Config
{
}

namespace IxdaLia.DataContract.Account
{
}

namespace IxdaLia.DataContract.Settings
{
}

namespace IxdaLia.DataContract.Telephonys.SimCards
{
}

namespace IxdaLia.DataContract.UserDomain.Reserved
{
}

namespace IxdaLia.Infrastructure.Cloud
{
}

namespace IxdaLia.Infrastructure.Network
{
}
