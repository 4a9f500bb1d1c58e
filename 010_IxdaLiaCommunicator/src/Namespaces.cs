// Namespaces that 010's files name in a using directive while nothing is taken from them
// (Common/SFClientContext.cs, Common/SFDataManager.cs, Data/SFSSPDataSource.cs,
// SFFileOperation/SFFileUploadTask.cs).
namespace IxdaLia.Communicator.Interface
{
}

namespace IxdaLia.Communicator.SSPResponseOperations
{
}

namespace IxdaLia.Communicator.SSPResponseObjects.DeviceInfos
{
}

namespace IxdaLia.Communicator.Model.ModelConvertors
{
}

namespace IxdaLia.Core.Extension
{
}

namespace IxdaLia.Core.Message
{
}

namespace IxdaLia.Core.Model.Contact
{
}

namespace IxdaLia.Core.Service
{
}

namespace IxdaLia.Core.Transport
{
}

namespace IxdaLia.Core.Data.push_request.response
{
}
