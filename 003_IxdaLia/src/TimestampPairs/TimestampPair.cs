/*
 * Groups Start and End, two internal unsigned 32-bit values, in one struct.
 */
using System;
namespace TimestampPairs {
	internal struct TimestampPair {
		internal System.UInt32 Start ;
		internal System.UInt32 End;
	}
}
