/*
 * Provides a static method whose body is empty, so calling it has no effect.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
namespace Placeholders {
	internal class NoOpHost {
		/// <summary>
		/// NoInlining makes each call stay a real method call instead of being inlined away.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void Prepare() {
		}
	}
}
