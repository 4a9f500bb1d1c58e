/*
 * Carries one transfer progress report: the accessory concerned and its percent done, kept in a
 * public field with no change notification.
 */
using System.Runtime.CompilerServices;
using IxdaLia.IdeaPills.Core.Interface;

namespace IxdaLia.IdeaPills.Core;

public class AttachmentTransferProgressArgs
{
    private AccessoryInfo _AccessoryInfo;
    public int PercentDone;

    public AccessoryInfo Accessory
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get => _AccessoryInfo;
        [MethodImpl(MethodImplOptions.NoInlining)]
        set => _AccessoryInfo = value;
    }
}
