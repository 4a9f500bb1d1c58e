/*
 * Extends the non-generic IComparer with a settable sort key name and a sort direction. The same
 * comparer can then be reconfigured before each sort.
 */
using System.Collections;
using System.ComponentModel;
namespace IxdaLia.Modules.Audio.Comparer {
	public interface IListViewCustomComparer : global::System.Collections.IComparer {
		global::System.String SortBy { get; set; }
		global::System.ComponentModel.ListSortDirection SortDirection { get; set; }
	}
}
