/*
 * Each Message overload maps its event enum to a ReportAppType and passes the event's integer
 * value to SendData, which finds the window and sends the message.
 */
namespace IxdaLia.DataContract;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// Sends usage events to a running window titled "Ixdalia" through WM_COPYDATA; it does nothing
/// when no such window exists.
/// </summary>
public class Report {
	/// <summary>
	/// Sequential layout keeps the fields in the order of the Win32 COPYDATASTRUCT. lpData is
	/// marshaled as a pointer to an ANSI string.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct CopyDataStruct {
		public IntPtr dwData;
		public int cbData;
		[MarshalAs(UnmanagedType.LPStr)]
		public string lpData;
	}

	/// <summary>
	/// Value 74 is the Win32 WM_COPYDATA message, which SendData sends.
	/// </summary>
	public const int WM_COPYDATA = 74;

	[DllImport("User32.dll", EntryPoint = "SendMessage")]
	private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, ref CopyDataStruct lParam);

	[DllImport("User32.dll", EntryPoint = "FindWindow")]
	private static extern int FindWindow(string lpClassName, string windowtitle);

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Message(ReportAlbumEvent evt, string jsonData = "") {
		SendData(ReportAppType.APPTYPE_ALBUM, (int)evt, jsonData);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Message(ReportIdeaPillEvent evt, string jsonData = "") {
		SendData(ReportAppType.APPTYPE_IDEAPILL, (int)evt, jsonData);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Message(ReportTpasswordEvent evt, string jsonData = "") {
		SendData(ReportAppType.APPTYPE_TPASSWORD, (int)evt, jsonData);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void Message(ReportEvent evt, string jsonData = "", int num = 1) {
		SendData(ReportAppType.APPTYPE_IXDALIA, (int)evt, jsonData);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void SendData(ReportAppType appType, int eventID, string jsonData = "") {
		// A null payload sends nothing. An empty string is still sent, with cbData of 1 for the
		// terminator alone.
		if (jsonData == null) {
			return;
		}
		// A null class name matches any window class. FindWindow returns 0 when no top-level
		// window has this title.
		int windowHandle = FindWindow(null, "Ixdalia");
		if (windowHandle != 0) {
			CopyDataStruct copyDataStruct = default(CopyDataStruct);
			// dwData carries the app area, so the receiver can tell the four event families apart.
			copyDataStruct.dwData = (IntPtr)(int)appType;
			copyDataStruct.lpData = jsonData;
			// Counts the bytes of the text in Encoding.Default plus one for the null terminator
			// that LPStr marshaling adds; for "{}" that is 2 + 1 = 3.
			copyDataStruct.cbData = Encoding.Default.GetBytes(jsonData).Length + 1;
			// wParam is 1000 plus the event number, so event 5 is sent as 1005. SendMessage blocks
			// until the receiving window has handled the message.
			SendMessage((IntPtr)windowHandle, WM_COPYDATA, 1000 + eventID, ref copyDataStruct);
		}
	}
}
