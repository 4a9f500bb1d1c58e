/*
 * Declares a parameterless callback that returns a Boolean answer to its caller.
 */
namespace IxdaLia.SFCommunicator {
	public delegate global::System.Boolean NotifyAsk();
}
