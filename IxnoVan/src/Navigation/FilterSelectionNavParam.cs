/*
 * Single-selection counterpart of the multi-selection parameter: it holds the items, a title and a
 * callback that receives the one chosen item. Null arguments become an empty list, an empty title
 * and a no-op callback.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Taldara.Components.XamarinForms.ListPicker;

namespace IxnoVan.Navigation
{
    public class FilterSelectionNavParam
    {
        public FilterSelectionNavParam(IEnumerable<SimpleSelectableItemViewModel> selectionItemViewModels,
                                   string title,
                                   Func<SimpleSelectableItemViewModel, Task> onSelectionCompletedTask
            )
        {
            // An empty list instead of null lets the page enumerate the items without a check;
            // passing null simply yields zero items.
            SelectionItemViewModels = selectionItemViewModels ?? new List<SimpleSelectableItemViewModel>();
            OnSelectionCompletedTask = onSelectionCompletedTask ?? new Func<SimpleSelectableItemViewModel, Task>(selected => Task.CompletedTask);
            Title = title ?? string.Empty;
        }

        public IEnumerable<SimpleSelectableItemViewModel> SelectionItemViewModels { get; }

        public Func<SimpleSelectableItemViewModel, Task> OnSelectionCompletedTask { get; }

        public string Title { get; }
    }
}
