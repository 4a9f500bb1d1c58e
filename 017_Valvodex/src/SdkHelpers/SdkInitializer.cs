/*
 * Holds an internal class whose setup method, instance constructor and static constructor all have
 * empty bodies.
 */
using System.Runtime;
using System.Runtime.CompilerServices;

namespace SdkHelpers
{
	internal class SdkInitializer
	{
		/// <summary>
		/// NoInlining stops the JIT from merging this call into its callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SdkInitializer()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static SdkInitializer()
		{
		}

		private static bool initialized;
	}
}
