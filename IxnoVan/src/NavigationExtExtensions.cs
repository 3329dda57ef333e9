/*
 * Adds a shorthand to INavigationExt. It wraps the items, the title and the completion callback in
 * a FilterMultiSelectionNavParam and navigates to PageNames.FilterMultiSelection. It returns the
 * task of that GoToAsync call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Modularity;
using IxnoVan.Navigation;
using Taldara.Components.XamarinForms.ListPicker;

namespace IxnoVan
{
    public static class NavigationExtExtensions
    {
        /// <summary>
        /// Opens the filterable multi-selection page; onCompleted gets the items confirmed there.
        /// </summary>
        public static Task GoToSimpleMultiSelectPage(this INavigationExt navigator,
            IEnumerable<SimpleSelectableItemViewModel> items, string title,
            Func<IEnumerable<SimpleSelectableItemViewModel>, Task> onCompleted)
            => navigator.GoToAsync(PageNames.FilterMultiSelection, new FilterMultiSelectionNavParam(items, title, onCompleted));
    }
}
