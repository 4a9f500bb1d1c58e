/*
 * An exception type that carries only a message, which it passes straight to the base Exception.
 */
namespace IxdaLia.DataContract;
using System;
using System.Runtime.CompilerServices;

public class CustomerWCFException : Exception {
	[MethodImpl(MethodImplOptions.NoInlining)]
	public CustomerWCFException(string message) : base(message) {
	}
}
