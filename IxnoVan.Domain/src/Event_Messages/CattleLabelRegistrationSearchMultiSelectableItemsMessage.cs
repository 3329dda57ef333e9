/*
 * Cattle label registration variant of the multi-select search message. The factory only sets Keys
 * to the given sequence, even when that sequence is null.
 */
using System.Collections.Generic;

namespace IxnoVan.Domain.Event_Messages
{
    public class CattleLabelRegistrationSearchMultiSelectableItemsMessage : SearchMultiSelectableItemsMessage
    {
        public static CattleLabelRegistrationSearchMultiSelectableItemsMessage CreateSearchMultiSelectableItemsMessage(IEnumerable<string> keys)
        {
            return new CattleLabelRegistrationSearchMultiSelectableItemsMessage { Keys = keys };
        }
    }
}
