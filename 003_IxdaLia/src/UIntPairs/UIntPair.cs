/*
 * Holds two unsigned 32-bit fields, First and Second, as one value-type struct.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.Eventing.Reader;
namespace UIntPairs {
	internal struct UIntPair {
		public global::System.UInt32 First;
		public global::System.UInt32 Second;
	}
}
