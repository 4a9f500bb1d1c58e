/*
 * Date buckets numbered from Today as 1, each later member taking the next value.
 */
namespace IxdaLia.Core.Model.Clipboard
{
    public enum DateQuantum
    {
        Today = 1,
        Yesterday,
        Last7Days,
        PastMonth,
        Earlier,
        ThreeMonths,
        SixMonths
    }
}
