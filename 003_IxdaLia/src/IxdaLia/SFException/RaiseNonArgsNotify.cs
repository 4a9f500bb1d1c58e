/*
 * Declares a parameterless notification callback that has no return value.
 */
namespace IxdaLia.SFException {
	public delegate void RaiseNonArgsNotify();
}
