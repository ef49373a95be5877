using System.Collections.Generic;
using System.Linq;

namespace Models.Classification
{
    /// <summary>
    /// An item of the classification tree, with its text, check state and children.
    /// </summary>
    public class ClassificationItemModel
    {
        public enum EDescendantsChecked
        {
            None,
            Some,
            All
        }

        public string MenuText { get; set; }

        public bool IsChecked { get; set; }

        public List<ClassificationItemModel> Children { get; set; }

        /// <summary>
        /// None when no descendant is checked or there are none, All when every one is, Some otherwise.
        /// </summary>
        public EDescendantsChecked DescendantsChecked
        {
            get
            {
                List<ClassificationItemModel> descendants = Descendants().ToList();
                int checkedCount = descendants.Count(d => d.IsChecked);

                if (checkedCount == 0)
                    return EDescendantsChecked.None;

                return checkedCount == descendants.Count ? EDescendantsChecked.All : EDescendantsChecked.Some;
            }
        }

        private IEnumerable<ClassificationItemModel> Descendants()
        {
            if (Children == null)
                return Enumerable.Empty<ClassificationItemModel>();

            return Children.SelectMany(c => new[] { c }.Concat(c.Descendants()));
        }
    }
}
