/*
 * Models a node in a selection tree. A node is either a named main node or one copied from a
 * classification item's text, check state and child count. Children starts as an empty list that
 * this class never fills. LeafChildren and NotLeafChildren split the direct children by whether
 * they have children of their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Models.Classification;

namespace Models.Selection
{
    public class SelectedNode
    {
        private ClassificationItemModel _classificationItem;
        public int CurrentDepth;
        public SelectedNode(string name)
        {
            MainNode = true;
            Name = name;
            Children = new List<SelectedNode>();
        }

        /// <summary>
        /// Values are copied once here, so later changes to the item's check state or children do
        /// not update this node.
        /// </summary>
        public SelectedNode(ClassificationItemModel classificationItem)
        {
            MainNode = false;
            _classificationItem = classificationItem;
            Name = _classificationItem.MenuText;
            IsChecked = _classificationItem.IsChecked;
            // Only the Some state sets this flag; this constructor leaves AllChildrenSelected
            // false.
            SomeChildrenSelected = (_classificationItem.DescendantsChecked == ClassificationItemModel.EDescendantsChecked.Some);
            // A null Children sequence counts as zero, the same as an empty one.
            if (_classificationItem.Children != null)
            {
                ChildrenCount = _classificationItem.Children.Count();
            }
            else
            {
                ChildrenCount = 0;
            }
            Children = new List<SelectedNode>();
        }

        public bool HasChildren 
        { 
            // Reads the Children list, not ChildrenCount, so a node built from an item with five
            // children reports false until Children is filled.
            get { return (Children != null && Children.Count > 0); }
        }

        
        public List<SelectedNode> LeafChildren
        {
            get
            {
                if (Children == null)
                    return null;

                List<SelectedNode> leafs = new List<SelectedNode>();

                Children.ForEach(n =>  {  if (!n.HasChildren)  leafs.Add(n);   });

                // Returns null rather than an empty list, for example when every child has
                // children, so callers must check for null.
                if (leafs.Count == 0)
                    return null;

                return leafs;
            }
        }

        public List<SelectedNode> NotLeafChildren
        {
            get
            {
                if (Children == null)
                    return null;

                List<SelectedNode> notleafs = new List<SelectedNode>();

                Children.ForEach(n => { if (n.HasChildren) notleafs.Add(n);  });

                if (notleafs.Count == 0)
                    return null;

                return notleafs;
            }
        }


        public List<SelectedNode> Children { get; set; }

        public bool MainNode { get; set; }

        public string Name { get; set; }

        public bool InSelection { get; set; }

        public bool IsChecked { get; set; }

        public bool AllChildrenSelected { get; set; }

        public bool SomeChildrenSelected { get; set; }

        public int ChildrenCount { get; set; }

        public int SelectedChildrenCount { get; set; }


    }
}
