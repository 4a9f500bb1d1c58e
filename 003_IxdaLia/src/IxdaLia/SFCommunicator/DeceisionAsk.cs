/*
 * Declares a callback that is given a file name and returns a UserDecision.
 */
using IxdaLia.Core.Model;
namespace IxdaLia.SFCommunicator {
	public delegate global::IxdaLia.Core.Model.UserDecision DeceisionAsk(global::System.String fileName);
}
