/*
 * Checks the models with xUnit: the filter event's fan-out, the profile defaults, how SelectedNode
 * snapshots an item and splits its children into leaves and branches, how DescendantsChecked
 * counts every level below an item, how the attributes render as text, and how the comparer
 * follows SortBy and SortDirection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using GARRALIN.DataInsight.Database.Edx.Contracts;
using Models.Classification;
using Models.Example;
using Models.Profile;
using Models.Selection;
using Models.Timeseries.Attributes;
using Models.Timeseries.Comparer;
using Xunit;

namespace Models.Tests
{
    public class ModelsTests
    {
        /// <summary>
        /// Every item gets the same MenuText, which is the name the SelectedNode tests expect back.
        /// </summary>
        private static ClassificationItemModel Item(bool isChecked, params ClassificationItemModel[] children)
        {
            return new ClassificationItemModel { MenuText = "Item", IsChecked = isChecked, Children = children.ToList() };
        }

        [Fact]
        public void FilterSelectionUpdated_HandsThePayloadToEverySubscriber()
        {
            var filterEvent = new FilterSelectionUpdated();
            var received = new List<string>();
            filterEvent.Subscribe(name => received.Add("first " + name.Name));
            filterEvent.Subscribe(name => received.Add("second " + name.Name));

            filterEvent.Publish(new ClassificationName("Region"));

            // Both handlers get the same payload, in the order they subscribed.
            Assert.Equal(new[] { "first Region", "second Region" }, received);
        }

        [Fact]
        public void UserProfile_StartsAtDescriptionAndAlwaysShowsFrequency()
        {
            IUserProfileModel profile = new UserProfileModel();
            // The profile is expected to ignore this assignment: ShowFrequency still reads true
            // afterwards.
            profile.ShowFrequency = false;

            Assert.Equal(MnemonicPreference.Description, profile.MnemonicPreference);
            Assert.True(profile.ShowFrequency);
        }

        [Fact]
        public void SelectedNode_SnapshotsTheItemAndSplitsItsChildren()
        {
            // The item has two children and one of them is checked, so SomeChildrenSelected is
            // true. The item's own children are not turned into nodes, so Children holds only the
            // Leaf and Branch added below.
            var parent = new SelectedNode(Item(true, Item(true), Item(false)));
            var branch = new SelectedNode("Branch");
            branch.Children.Add(new SelectedNode("Grandchild"));
            parent.Children.Add(new SelectedNode("Leaf"));
            parent.Children.Add(branch);

            Assert.Equal("Item", parent.Name);
            Assert.True(parent.IsChecked && parent.SomeChildrenSelected && !parent.MainNode);
            Assert.Equal(2, parent.ChildrenCount);
            // Branch counts as a branch only because it has a child of its own.
            Assert.Equal("Leaf", parent.LeafChildren.Single().Name);
            Assert.Equal("Branch", parent.NotLeafChildren.Single().Name);
        }

        [Fact]
        public void SelectedNode_ReportsNoLeavesOrBranchesAsNull()
        {
            var onlyLeaves = new SelectedNode("Main");
            onlyLeaves.Children.Add(new SelectedNode("Leaf"));
            var noList = new SelectedNode(new ClassificationItemModel()) { Children = null };

            // With no leaves or no branches the getters give null, not an empty sequence, so a
            // caller must check before enumerating.
            Assert.Null(new SelectedNode("Main").LeafChildren);
            Assert.Null(onlyLeaves.NotLeafChildren);
            Assert.Null(noList.LeafChildren);
            Assert.Equal(0, noList.ChildrenCount);
        }

        [Theory]
        [InlineData(false, false, ClassificationItemModel.EDescendantsChecked.None)]
        [InlineData(true, false, ClassificationItemModel.EDescendantsChecked.Some)]
        [InlineData(true, true, ClassificationItemModel.EDescendantsChecked.All)]
        public void DescendantsChecked_CountsGrandchildren(bool childChecked, bool grandchildChecked, ClassificationItemModel.EDescendantsChecked expected)
        {
            // The root's own state is not counted. With child and grandchild both unchecked the
            // count is 0, giving None; one of two gives Some; two of two gives All.
            ClassificationItemModel item = Item(false, Item(childChecked, Item(grandchildChecked)));

            Assert.Equal(expected, item.DescendantsChecked);
            Assert.Equal(expected == ClassificationItemModel.EDescendantsChecked.Some, new SelectedNode(item).SomeChildrenSelected);
        }

        [Fact]
        public void FrequencyAttribute_ShowsAsItsName()
        {
            Assert.Equal("Monthly", new FrequencyAttribute(12, "Monthly").ToString());
        }

        [Fact]
        public void LastUpdateAttribute_ShowsShortDateAndShortTime()
        {
            // Fixes the culture so the format does not vary by machine: the invariant short date
            // is MM/dd/yyyy and the short time is 24-hour HH:mm, so seconds are dropped.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

            Assert.Equal("03/04/2026 05:06", new LastUpdateAttribute(new DateTime(2026, 3, 4, 5, 6, 7)).ToString());
        }

        [Fact]
        public void ListViewCustomComparer_SortsBySortByAndSortDirection()
        {
            var items = new ArrayList { new FrequencyAttribute(4, "Quarterly"), new FrequencyAttribute(12, "Monthly"), new FrequencyAttribute(1, "Annual") };
            IListViewCustomComparer comparer = new FrequencyComparer();
            comparer.SortBy = "Name";
            comparer.SortDirection = ListSortDirection.Descending;

            // ArrayList.Sort takes only the non-generic IComparer, hence the cast.
            items.Sort((IComparer)comparer);

            Assert.Equal(new[] { "Quarterly", "Monthly", "Annual" }, items.Cast<FrequencyAttribute>().Select(f => f.Name));
        }

        [Fact]
        public void ListViewCustomComparer_CountsANullOrOtherItemAsEqual()
        {
            IComparer comparer = new FrequencyComparer();
            var item = new FrequencyAttribute(1, "Annual");

            // Through the non-generic interface, a null argument or one that is not a
            // FrequencyAttribute is expected to compare as equal.
            Assert.Equal(0, comparer.Compare(item, null));
            Assert.Equal(0, comparer.Compare("Annual", item));
        }
    }
}
