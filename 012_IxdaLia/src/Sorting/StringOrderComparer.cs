/*
 * Orders strings by culture-sensitive String.Compare, reducing its result to exactly -1, 0 or 1.
 */
using System;
using System.Collections.Generic;

namespace Sorting
{
    class StringOrderComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            // A null string sorts before any non-null one.
            if (String.Compare(x, y) > 0)
            {
                return 1;
            }
            else if (String.Compare(x, y) < 0)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
    }
}
