using System.Collections.Generic;
using System.Linq;

namespace IxdaLia.Infrastructure
{
    public static class GenericExtension
    {
        /// <summary>
        /// True when both lists hold the same items in the same order, or both are null; the view
        /// models use it to skip asking again for the thumbnails they last asked for.
        /// </summary>
        public static bool IsEqualWithTwoList<T>(this List<T> first, List<T> second)
        {
            if (first == null || second == null)
            {
                return first == second;
            }
            return first.SequenceEqual(second);
        }
    }
}
