/*
 * Hands callers the data manager as IdeaPillDataManagerInterface by returning the static
 * IdeaPillDataManager.Ins.
 */
using System.Runtime.CompilerServices;
using IxdaLia.IdeaPills.Core.Interface;
using IxdaLia.IdeaPills.DB.Repos;

namespace IxdaLia.IdeaPills.Core;

public class IdeaPillDataService
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static IdeaPillDataManagerInterface Get()
    {
        return IdeaPillDataManager.Ins;
    }
}
