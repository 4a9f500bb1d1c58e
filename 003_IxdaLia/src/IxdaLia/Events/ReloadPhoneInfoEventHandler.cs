/*
 * Declares the handler signature that takes a sender object and a ReloadPhoneInfoEventArgs.
 */
using System;
namespace IxdaLia.Events {
	public delegate void ReloadPhoneInfoEventHandler(global::System.Object sender, global::IxdaLia.Events.ReloadPhoneInfoEventArgs e);
}
