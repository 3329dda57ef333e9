/*
 * Carries the two item lists a race picker page needs when it opens: the recently used races and
 * the full list.
 */
using System.Collections.Generic;
using Taldara.Components.XamarinForms.ListPicker;

namespace IxnoVan.ViewModels
{
    public class RaceSelectionNavParam
    {
        public RaceSelectionNavParam(
            IEnumerable<SimpleSelectableItemViewModel> lastUsedItemList,
            IEnumerable<SimpleSelectableItemViewModel> allItemList)
        {
            LastUsedItemList = lastUsedItemList;
            AllItemList = allItemList;
        }

        /// <summary>
        /// Both enumerables are stored as passed; RaceSelectionViewModel.InitializeAsync copies
        /// them into new collections.
        /// </summary>
        public IEnumerable<SimpleSelectableItemViewModel> LastUsedItemList { get; }
        public IEnumerable<SimpleSelectableItemViewModel> AllItemList { get; }
    }
}
