/*
 * Fills the public static delegate fields of a type in this assembly with delegates to methods,
 * finding both by metadata token in the manifest module.
 */
using System;
using System.Security.Cryptography;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

namespace IxdaLia.Communicator.Runtime
{
	internal class ProxyDelegateBinder
	{
		internal delegate void ObjectCallback(object o);

		internal static Module ManifestModule;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BindDelegateFields(int typemdt)
		{
			Type type = ManifestModule.ResolveType(33554432 + typemdt);
			MethodInfo methodInfo;
			foreach (FieldInfo fieldInfo in type.GetFields())
			{
				// The field token plus 0x06000000 keeps the row and moves to the MemberRef table:
				// 0x04000005 becomes 0x0A000005.
				methodInfo = (MethodInfo)ManifestModule.ResolveMethod(fieldInfo.MetadataToken + 100663296);
				fieldInfo.SetValue(null, Delegate.CreateDelegate(type, methodInfo));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static ProxyDelegateBinder()
		{
			ManifestModule = typeof(ProxyDelegateBinder).Assembly.ManifestModule;
		}
	}
}
