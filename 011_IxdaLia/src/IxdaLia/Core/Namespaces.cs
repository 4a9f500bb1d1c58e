// Namespaces that 011's files name in a using directive while nothing is taken from them
// (DTO.cs, Data/*EventArgs.cs, LastErrorInfo.cs, Model/Clipboard/SFClipboardShowModel.cs).
namespace IxdaLia.Core.Actions
{
}

namespace IxdaLia.Core.Infrastructure
{
}

namespace IxdaLia.DataContract.Clipboard
{
}
