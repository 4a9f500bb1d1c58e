/*
 * Describes one change to a file's extra data: the orientation, star flag and update time to
 * apply, plus a FileExtDataActionType that says what kind of change it is.
 */
namespace IxdaLia.DataContract;
using System;
using System.Runtime.CompilerServices;

public class FileExtDataSyncAciton {
	private int _Orientation;

	private bool _Star;

	/// <summary>
	/// Unlike FileExtData, which stores its time as a long, this holds the time as a DateTime, so
	/// moving values between the two needs a conversion.
	/// </summary>
	private DateTime _UpdateTime;

	private FileExtDataActionType _Type;

	public int orientation {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return _Orientation;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			_Orientation = value;
		}
	}

	public bool star {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return _Star;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			_Star = value;
		}
	}

	public DateTime updateTime {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return _UpdateTime;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			_UpdateTime = value;
		}
	}

	public FileExtDataActionType type {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return _Type;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			_Type = value;
		}
	}
}
