// Namespaces that 008's files name in a using directive while nothing is taken from them
// (InterfaceContract/WcfInterfaceContract/ISFClientServiceInterface.cs).
namespace IxdaLia.Core.Config
{
}
