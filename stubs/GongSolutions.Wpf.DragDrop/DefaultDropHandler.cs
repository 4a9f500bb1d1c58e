// Stand-in for GongSolutions.Wpf.DragDrop (see IDropInfo.cs): the default drop handler's data helper.
using System.Collections;
using System.Linq;

namespace GongSolutions.Wpf.DragDrop
{
    public class DefaultDropHandler
    {
        /// <summary>The dragged items: a sequence as it is, any other object (a string too) as one item.</summary>
        public static IEnumerable ExtractData(object data)
        {
            if (data is IEnumerable && !(data is string))
            {
                return (IEnumerable)data;
            }
            return Enumerable.Repeat(data, 1);
        }
    }
}
