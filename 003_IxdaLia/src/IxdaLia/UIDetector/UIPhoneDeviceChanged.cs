/*
 * Declares two callbacks. One receives a single remote client's SFRemoteClientBaseInfo, and the
 * other receives a string-to-string dictionary of notifications.
 */
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using System;
using System.Collections.Generic;
namespace IxdaLia.UIDetector {
	public delegate void SFRemoteClientBaseEventHandler(global::IxdaLia.DataContract.WcfIxdaLiaDataContract.SFRemoteClientBaseInfo rcb);
	public delegate void UIPhoneDeviceChanged(global::System.Collections.Generic.Dictionary<global::System.String, global::System.String> notifications);
}
