/*
 * Declares a callback that receives one device tag string and returns nothing.
 */
using System;
namespace DeviceTagCallbacks {
	internal delegate void DeviceTagHandler(global::System.String deviceTag);
}
