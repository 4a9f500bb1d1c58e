/*
 * Declares a class whose static initializer, instance constructor and Initialize method all have
 * empty bodies. Each is marked NoInlining, so every call to it stays a distinct call.
 */
using System.Runtime.CompilerServices;

namespace Protection
{
	internal class RuntimeStub
	{
		private static bool initialized;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RuntimeStub()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static RuntimeStub()
		{
		}
	}
}
