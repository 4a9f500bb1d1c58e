/*
 * Declares an internal callback that receives one serial number string.
 */
using System;
namespace SerialNumberCallbacks {
	internal delegate void SerialNumberHandler(global::System.String serialNum);
}
