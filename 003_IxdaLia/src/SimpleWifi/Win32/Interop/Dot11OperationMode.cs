/*
 * Flag set of operation modes; for example, Station|AP combines to 0x3.
 */
using System;
namespace SimpleWifi.Win32.Interop {
	[global::System.Flags]
	public enum Dot11OperationMode : uint {
		Unknown = 0,
		Station = 0x00000001,
		AP = 0x00000002,
		ExtensibleStation = 0x00000004,
		NetworkMonitor = 0x80000000
	}
}
