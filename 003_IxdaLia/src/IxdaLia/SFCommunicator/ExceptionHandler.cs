/*
 * Declares a callback that receives one exception and returns nothing.
 */
using System;
namespace IxdaLia.SFCommunicator {
	public delegate void ExceptionHandler(global::System.Exception exp);
}
