/*
 * Builds a small classification tree, mirrors it into SelectedNode objects and prints their check
 * and leaf or branch summaries. It then publishes a filter-update event, reads a user profile, and
 * sorts frequency attributes through one shared comparer whose SortBy and SortDirection are set
 * before each sort.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using GARRALIN.DataInsight.Database.Edx.Contracts;
using Models.Classification;
using Models.Profile;
using Models.Selection;
using Models.Timeseries.Attributes;
using Models.Timeseries.Comparer;

namespace Models.Example
{
    public class FrequencyComparer : ListViewCustomComparer<FrequencyAttribute>
    {
        public override int Compare(FrequencyAttribute x, FrequencyAttribute y)
        {
            // Any SortBy other than exactly "Name", null included, falls back to Value; names
            // compare ordinally, by character code rather than by culture.
            int result = SortBy == "Name" ? string.CompareOrdinal(x.Name, y.Name) : x.Value.CompareTo(y.Value);
            // Negating the result turns ascending into descending: sorting by Name descending
            // gives Quarterly, Monthly, Annual, as the tests check.
            return SortDirection == ListSortDirection.Ascending ? result : -result;
        }
    }

    public static class Program
    {
        public static void Main()
        {
            ClassificationItemModel world = Item("World", false, Item("Asia", true), Item("Africa", false), Item("Europe", false, Item("France", true)));
            var parent = new SelectedNode(world);
            // Only children and grandchildren become nodes, which covers this tree; a deeper level
            // would be left out.
            parent.Children.AddRange(world.Children.Select(item => new SelectedNode(item) { Children = item.Children.Select(child => new SelectedNode(child)).ToList() }));
            // World's descendants are Asia, Africa, Europe and France, two of four checked, so its
            // DescendantsChecked is Some, which the tests tie to SomeChildrenSelected.
            Console.WriteLine($"{parent.Name}: checked {parent.IsChecked}, some selected {parent.SomeChildrenSelected}, {parent.ChildrenCount} children");
            Console.WriteLine($"Leaves: {string.Join(", ", parent.LeafChildren.Select(n => n.Name))}; branches: {string.Join(", ", parent.NotLeafChildren.Select(n => n.Name))}");
            Console.WriteLine("Main node: " + new SelectedNode("Classifications").MainNode);

            var filterUpdated = new FilterSelectionUpdated();
            filterUpdated.Subscribe(name => Console.WriteLine("Filter updated: " + name.Name));
            filterUpdated.Publish(new ClassificationName("Region"));

            IUserProfileModel profile = new UserProfileModel();
            profile.ShowFrequency = false;
            Console.WriteLine($"Profile: {profile.MnemonicPreference}, show frequency {profile.ShowFrequency}");

            var frequencies = new ArrayList { new FrequencyAttribute(12, "Monthly"), new FrequencyAttribute(1, "Annual"), new FrequencyAttribute(4, "Quarterly") };
            IListViewCustomComparer comparer = new FrequencyComparer();
            Sort(frequencies, comparer, "Value", ListSortDirection.Ascending);
            Sort(frequencies, comparer, "Name", ListSortDirection.Descending);

            Console.WriteLine("Last update: " + new LastUpdateAttribute(new DateTime(2026, 12, 14, 9, 30, 0)));
        }

        private static ClassificationItemModel Item(string menuText, bool isChecked, params ClassificationItemModel[] children)
        {
            // A params array is never null here, so a leaf gets an empty Children list rather than
            // null.
            return new ClassificationItemModel { MenuText = menuText, IsChecked = isChecked, Children = children.ToList() };
        }

        private static void Sort(ArrayList items, IListViewCustomComparer comparer, string sortBy, ListSortDirection direction)
        {
            // Both settings live on the one comparer passed in, so each call sets them again
            // before sorting.
            comparer.SortBy = sortBy;
            comparer.SortDirection = direction;
            items.Sort((IComparer)comparer);
            Console.WriteLine($"By {sortBy} {direction}: {string.Join(", ", items.Cast<object>())}");
        }
    }
}
