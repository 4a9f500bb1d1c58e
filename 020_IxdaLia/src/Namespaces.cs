// Namespaces that 020's files name in a using directive while nothing is taken from them
// (FileTransfer/FileTransferService.cs, FileSyncActions/ActionExecutor.cs,
// RecycleBinData/RecycleBinManager.cs).
namespace IxdaLia.Core.Service
{
}

namespace IxdaLia.Core.Services
{
}

namespace IxdaLia.Infrastructure.Extension
{
}
