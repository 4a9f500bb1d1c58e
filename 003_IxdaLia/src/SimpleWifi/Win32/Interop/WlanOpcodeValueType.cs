/*
 * Opcode value types numbered explicitly from 0 to 3.
 */
namespace SimpleWifi.Win32.Interop {
	public enum WlanOpcodeValueType {
		QueryOnly = 0,
		SetByGroupPolicy = 1,
		SetByUser = 2,
		Invalid = 3
	}
}
