using System.ComponentModel;

namespace Models.Timeseries.Comparer
{
    /// <summary>
    /// What a list view sets on its comparer before it sorts.
    /// </summary>
    public interface IListViewCustomComparer
    {
        string SortBy { get; set; }

        ListSortDirection SortDirection { get; set; }
    }
}
