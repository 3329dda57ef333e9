/*
 * An observable collection that keeps the full item list once. For a query, it refills itself with
 * the items whose main or detail text contains the query, ignoring case. With no query, it hands
 * back a separate copy of all items instead of itself.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Taldara.Components.XamarinForms.ListPicker;

namespace IxnoVan.ViewModels
{
    public class FilterSelectableList : ObservableCollection<SimpleSelectableItemViewModel>
    {
        public FilterSelectableList(IEnumerable<SimpleSelectableItemViewModel> initialSelectableList)
        {
            // Read once: a lazy source would give new items on every read, and the selection made on
            // the shown items would be lost. A null source becomes an empty list.
            AllSelectables = initialSelectableList?.ToList() ?? new List<SimpleSelectableItemViewModel>();
        }

        public IEnumerable<SimpleSelectableItemViewModel> AllSelectables { get; }

        /// <summary>
        /// An empty query returns a new collection while a non-empty one returns this instance, so
        /// callers may receive different instances. For example, with MainText "Red Cow" and "Bull"
        /// and the query "cow", "red cow" has a match at index 4 and is kept, while "bull" gives -1
        /// and is dropped.
        /// </summary>
        public ObservableCollection<SimpleSelectableItemViewModel> FilteredList(string query)
        {
            if (string.IsNullOrEmpty(query))
            {
                return new ObservableCollection<SimpleSelectableItemViewModel>(AllSelectables);
            }

            var filteredList = CreateFilteredList(AllSelectables.ToList(), query);
            AddList(filteredList);

            return this;
        }

        private void AddList(IEnumerable<SimpleSelectableItemViewModel> filteredList)
        {
            // Clearing first ensures that matches from an earlier query do not remain.
            Clear();
            foreach (var item in filteredList)
            {
                Add(item);
            }
        }

        private static IEnumerable<SimpleSelectableItemViewModel> CreateFilteredList(
            IEnumerable<SimpleSelectableItemViewModel> initialSelectableList, string query)
        {
            if (string.IsNullOrEmpty(query))
            {
                return initialSelectableList;
            }

            // A null MainText or DetailText yields null, and null >= 0 is false, so a null field
            // never matches.
            return initialSelectableList.Where(
                x => x.MainText?.ToLower().IndexOf(query.ToLower(), System.StringComparison.Ordinal) >= 0
                     || x.DetailText?.ToLower().IndexOf(query.ToLower(), System.StringComparison.Ordinal) >= 0);
        }
    }
}
