/*
 * Adapts a typed comparison to the non-generic IComparer: the object overload casts both arguments
 * to T and forwards to the abstract typed Compare that subclasses implement. SortBy and
 * SortDirection are only stored here for subclasses or callers to read, and this base class does
 * not apply them itself.
 */
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;

namespace Models.Timeseries.Comparer
{
       /// <summary>
    /// List View Comparer, used to compare ListViewItems
    /// </summary>
    public abstract class ListViewCustomComparer<T> : IListViewCustomComparer, IComparer where T : class
    {
        private ListSortDirection direction = ListSortDirection.Ascending;
        private string sortBy = string.Empty;

        public abstract int Compare(T x, T y);

        public string SortBy
        {
            get
            {
                return sortBy;
            }
            set
            {
                sortBy = value;
            }
        }

        public ListSortDirection SortDirection
        {
            get
            {
                return direction;
            }

            set
            {
                direction = value;
            }
        }

        #region IComparer Members

        public int Compare(object x, object y)
        {
            T item1 = x as T;
            T item2 = y as T;

            // A null argument, or one that is not a T, makes the pair compare as equal, so a sort
            // keeps going instead of throwing.
            if (item1 == null || item2 == null)
            {
                Trace.Write("either x or y is null in compare(x,y)");
                return 0;
            }
            
            return Compare(item1,item2);
        }

        #endregion
    }
}
