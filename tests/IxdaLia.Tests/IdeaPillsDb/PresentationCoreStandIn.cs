// Stand-in for WPF's PresentationCore under Mono, which has none: EF6 builds its model by looking over every
// type of the entities' assembly (IxdaLia.DataContract), and one of them has a field of System.Windows.Visibility;
// the notes' attachment model (IxdaLia.IdeaPills.Core) has one of System.Windows.Media.Imaging.BitmapSource.
// When PresentationCore can't be found, this hands out an assembly holding just those two types.
using System;
using System.Reflection;
using System.Reflection.Emit;

namespace IxdaLia.Tests
{
    internal static class PresentationCoreStandIn
    {
        private static Assembly standIn;

        public static void Register()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                if (new AssemblyName(e.Name).Name != "PresentationCore")
                {
                    return null;
                }
                if (standIn == null)
                {
                    var assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("PresentationCore"), AssemblyBuilderAccess.Run);
                    var module = assembly.DefineDynamicModule("PresentationCore");
                    var visibility = module.DefineEnum("System.Windows.Visibility", TypeAttributes.Public, typeof(int));
                    visibility.DefineLiteral("Visible", 0);
                    visibility.DefineLiteral("Hidden", 1);
                    visibility.DefineLiteral("Collapsed", 2);
                    visibility.CreateType();
                    module.DefineType("System.Windows.Media.Imaging.BitmapSource", TypeAttributes.Public | TypeAttributes.Abstract).CreateType();
                    standIn = assembly;
                }
                return standIn;
            };
        }
    }
}
