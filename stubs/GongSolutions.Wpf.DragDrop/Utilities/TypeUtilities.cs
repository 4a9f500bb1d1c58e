// Stand-in for GongSolutions.Wpf.DragDrop (see IDropInfo.cs): list and type helpers of the drop handlers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

namespace GongSolutions.Wpf.DragDrop.Utilities
{
    public static class TypeUtilities
    {
        /// <summary>A List of the items' most derived common base class, holding the items.</summary>
        public static IEnumerable CreateDynamicallyTypedList(IEnumerable source)
        {
            var type = source.GetCommonBaseClass();
            var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(type));
            foreach (var o in source)
            {
                list.Add(o);
            }
            return list;
        }

        /// <summary>The most derived class every non-null item is, or object for none.</summary>
        public static Type GetCommonBaseClass(this IEnumerable e)
        {
            Type result = null;
            foreach (var o in e)
            {
                if (o == null)
                {
                    continue;
                }
                var t = o.GetType();
                if (result == null)
                {
                    result = t;
                    continue;
                }
                while (!result.IsAssignableFrom(t))
                {
                    result = result.BaseType;
                }
            }
            return result ?? typeof(object);
        }

        /// <summary>The list behind a collection or collection view, if it can be edited.</summary>
        public static IList TryGetList(this IEnumerable enumerable)
        {
            if (enumerable is ICollectionView view)
            {
                enumerable = view.SourceCollection;
            }
            var list = enumerable as IList;
            return list != null && !list.IsReadOnly && !list.IsFixedSize ? list : null;
        }
    }
}
