/*
 * WCF service contract offering a login check and a phone-number and password login that returns
 * an int.
 */
using System.ServiceModel;

namespace IxdaLia.InterfaceContract.WcfInterfaceContract
{
    [ServiceContract]
    public interface ILoginInterface
    {
        [OperationContract]
        bool IsLogin();

        [OperationContract]
        int Login(string phoneNumber, string password);

        
    }


}
