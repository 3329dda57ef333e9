using System.Collections.Generic;

namespace IxnoVan.Domain.Event_Messages
{
    /// <summary>
    /// Base message; subclasses tell which screen the keys belong to.
    /// </summary>
    public class SearchMultiSelectableItemsMessage
    {
        /// <summary>
        /// The keys of the multi selectable items
        /// </summary>
        public virtual IEnumerable<string> Keys { get; set; } 
    }
}
