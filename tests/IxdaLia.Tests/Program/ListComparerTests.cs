extern alias program;
using System.Collections;
using System.ComponentModel;
using program::IxdaLia.Modules.Audio.Comparer;
using Xunit;

namespace IxdaLia.Tests.Program
{
    public class ListComparerTests
    {
        private sealed class ByLength : ListViewCustomComparer<string>
        {
            public override int Compare(string x, string y)
            {
                int order = x.Length.CompareTo(y.Length);
                // Descending negates the length order.
                return SortDirection == ListSortDirection.Ascending ? order : -order;
            }
        }

        [Fact]
        public void SortsTypedItemsAndLeavesOthersEqual()
        {
            var comparer = new ByLength { SortDirection = ListSortDirection.Descending };
            var list = new ArrayList { "a", "ccc", "bb" };
            list.Sort(comparer);
            Assert.Equal(new object[] { "ccc", "bb", "a" }, list.ToArray());
            // A value that is not a string compares equal, so it stays where it is.
            Assert.Equal(0, comparer.Compare("a", 5));
            Assert.Equal(0, comparer.Compare((object)null, "a"));
            // SortBy is empty until it is set.
            Assert.Equal(string.Empty, comparer.SortBy);
        }
    }
}
