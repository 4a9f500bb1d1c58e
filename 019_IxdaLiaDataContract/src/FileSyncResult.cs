/*
 * Reports the outcome of one FileSyncAction: a success flag, a FileSyncErrorCode, a message, and
 * the action itself, so callers can tell which step the result belongs to. The properties are
 * independent, and nothing here ties ErrorCode or ErrorMsg to IsSuccessful being false.
 */
namespace IxdaLia.DataContract;
using System.Runtime.CompilerServices;

public class FileSyncResult {
	private bool isSuccessful;

	private FileSyncErrorCode errorCode;

	private string errorMsg;

	private FileSyncAction action;

	public bool IsSuccessful {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return isSuccessful;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			isSuccessful = value;
		}
	}

	public FileSyncErrorCode ErrorCode {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return errorCode;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			errorCode = value;
		}
	}

	public string ErrorMsg {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return errorMsg;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			errorMsg = value;
		}
	}

	public FileSyncAction Action {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return action;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			action = value;
		}
	}
}
