/*
 * Bundles the items, the title and the completion callback for a multi-selection filter page. Each
 * null argument is replaced by a harmless default, so none of the three properties is ever null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Taldara.Components.XamarinForms.ListPicker;

namespace IxnoVan.Navigation
{
    public class FilterMultiSelectionNavParam
    {
        public FilterMultiSelectionNavParam(IEnumerable<SimpleSelectableItemViewModel> selectionItemViewModels,
                                   string title,
                                   Func<IEnumerable<SimpleSelectableItemViewModel>, Task> onMultiSelectionCompletedTask
            )
        {
            SelectionItemViewModels = selectionItemViewModels ?? new List<SimpleSelectableItemViewModel>();
            // A null callback becomes one that ignores the selection and returns an already
            // completed task, so awaiting it always finishes at once.
            OnMultiSelectionCompletedTask = onMultiSelectionCompletedTask ?? new Func<IEnumerable<SimpleSelectableItemViewModel>, Task>(selected => Task.CompletedTask);
            Title = title ?? string.Empty;
        }

        public IEnumerable<SimpleSelectableItemViewModel> SelectionItemViewModels { get; }

        public Func<IEnumerable<SimpleSelectableItemViewModel>, Task> OnMultiSelectionCompletedTask { get; }

        public string Title { get; }
    }
}
