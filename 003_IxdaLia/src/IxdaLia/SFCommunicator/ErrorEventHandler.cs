/*
 * Declares an error callback that receives a remote client's SFRemoteClientBaseInfo and an
 * ErrorEventArgs.
 */
using IxdaLia.Core.Data;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
namespace IxdaLia.SFCommunicator {
	public delegate void ErrorEventHandler(global::IxdaLia.DataContract.WcfIxdaLiaDataContract.SFRemoteClientBaseInfo rcinfo, global::IxdaLia.Core.Data.ErrorEventArgs args);
}
