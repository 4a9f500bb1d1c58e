/*
 * Flags for setting EAP user data; None (0) means no option bits are set.
 */
using System;
namespace SimpleWifi.Win32.Interop {
	[global::System.Flags]
	public enum SetEapUserDataMode : uint {
		None = 0,
		WlanSetEaphostDataAllUsers = 0x00000001
	}
}
