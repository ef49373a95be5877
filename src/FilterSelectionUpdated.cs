using Microsoft.Practices.Prism.Events;

namespace Models
{
    /// <summary>
    /// Publish this event if you update the filter.
    /// </summary>
    public class FilterSelectionUpdated : CompositePresentationEvent<Classification.ClassificationName>
    {
    }
}
