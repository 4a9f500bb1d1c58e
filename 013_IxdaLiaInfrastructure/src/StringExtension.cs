/*
 * Adds two string extension methods that compare text case-insensitively under the invariant
 * culture.
 */
using System;
using System.Runtime.CompilerServices;

namespace IxdaLia.Infrastructure
{
    /// <summary>
    /// 字符串扩展
    /// </summary>
    public static class StringExtension
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool StartsWithIgnoreCase(this string item1, string item2)
        {
            // item1 is the receiver, so a null item1 throws NullReferenceException.
            return item1.StartsWith(item2, StringComparison.InvariantCultureIgnoreCase);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool EqualsIgnoreCase(this string item1, string item2) 
        {
            // The static comparison accepts nulls: two nulls are equal, and one null is not.
            return string.Equals(item1,item2, StringComparison.InvariantCultureIgnoreCase);
        }
    }

}
