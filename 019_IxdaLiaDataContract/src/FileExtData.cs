/*
 * Holds extra attributes for one file: a star flag, an orientation number and an update time
 * stored as a long, each behind a plain property.
 */
namespace IxdaLia.DataContract;
using System;
using System.Runtime.CompilerServices;

public class FileExtData {
	private bool _Star;

	private int _Orientation;

	private long _UpdateTime;

	/// <summary>
	/// This DateTime is separate from updateTime, and nothing in this class keeps the two in step;
	/// NonSerialized makes runtime serialization skip it.
	/// </summary>
	[NonSerialized]
	public DateTime UpdateTime;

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

	public long updateTime {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return _UpdateTime;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			_UpdateTime = value;
		}
	}
}
