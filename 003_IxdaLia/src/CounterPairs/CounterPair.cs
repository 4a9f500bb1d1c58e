/*
 * Holds two unsigned 32-bit values, Low and High, together in one value-type struct.
 */
using System;
namespace CounterPairs {
	internal struct CounterPair {
		public global::System.UInt32 Low;
		public global::System.UInt32 High;
	}
}
