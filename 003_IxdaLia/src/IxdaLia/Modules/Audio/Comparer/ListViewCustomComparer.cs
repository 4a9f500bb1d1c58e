/*
 * Gives list views a non-generic comparer that casts both items to T and hands them to the typed
 * Compare that a subclass supplies, while holding the sort key and direction as settable state.
 * The base class reads neither SortBy nor SortDirection, so each subclass's Compare must apply
 * them itself.
 */
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
namespace IxdaLia.Modules.Audio.Comparer
{
    public abstract class ListViewCustomComparer<T> : IComparer, IListViewCustomComparer
    where T : class
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ListViewCustomComparer()
        {
            // SortBy starts as an empty string, not null.
            this.sortBy = string.Empty;
        }

        private string sortBy;
        public string SortBy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.sortBy; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.sortBy = value; }
        }

        private ListSortDirection sortDirection;
        public ListSortDirection SortDirection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.sortDirection; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.sortDirection = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Compare(object x, object y)
        {
            T t_x = x as T;
            T t_y = y as T;
            // A null item, or one of another type, makes the pair count as equal, so such items
            // get no defined order against the others.
            if (t_x == null || t_y == null)
            {
                Trace.Write("It cannot be compared. Check ListViewComparer.Compare()");
                return 0; // No need to be sorted.
            }

            return this.Compare(t_x, t_y);
        }

        public abstract int Compare(T x, T y);
    }
}
