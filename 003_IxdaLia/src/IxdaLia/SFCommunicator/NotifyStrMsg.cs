/*
 * Declares a callback that receives one message string and returns nothing.
 */
using System;
namespace IxdaLia.SFCommunicator {
	public delegate void NotifyStrMsg(global::System.String msg);
}
