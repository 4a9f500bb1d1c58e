/*
 * Declares a parameterless callback that has no return value.
 */
namespace IxdaLia.SFCommunicator {
	public delegate void NotifyHandler();
}
