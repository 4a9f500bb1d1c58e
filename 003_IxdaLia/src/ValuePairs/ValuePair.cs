/*
 * Holds two unsigned 32-bit values together; a default instance has both set to zero.
 */
using System;
namespace ValuePairs {
	internal struct ValuePair {
		public global::System.UInt32 FirstValue;
		public global::System.UInt32 SecondValue;
	}
}
