/*
 * Opens the list picker page and returns the item the user picks as an awaitable result. Each call
 * creates its own completion source and passes a callback that completes it. It awaits the
 * navigation, then awaits the user's pick. The finally block replaces the stored source whether
 * the call finished or threw.
 */
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.Views;
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;

namespace IxnoVan.ViewModels
{
    [ExcludeFromCodeCoverage]
    public class SinglePickerNavigationHandler : ISinglePickerNavigationHandler
    {
        private readonly INavigationExt _navigator;
        /// <summary>
        /// Replaced on every call. Each callback completes the source created by its own call,
        /// not whichever source is current.
        /// </summary>
        private TaskCompletionSource<SimpleSelectableItemViewModel> _tcs;

        public SinglePickerNavigationHandler(INavigationExt navigator) 
        { 
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
        }

        public virtual async Task<SimpleSelectableItemViewModel> LetUserPickSingleAsync(IEnumerable<SimpleSelectableItemViewModel> pickers
                                                                                        , string title)
        {
            try
            {
                var tcs = new TaskCompletionSource<SimpleSelectableItemViewModel>();
                _tcs = tcs;
                await _navigator.LetUserPickSingleAsync("Page-ListPicker", pickers, new DataTemplate(typeof(SingleSelectWithDetailViewCell)), title, null, model =>
                {
                    // TrySetResult, unlike SetResult, does not throw if the callback fires more
                    // than once; only the first model is kept.
                    tcs.TrySetResult(model);
                });

                // This completes only when the picker callback runs; the navigation call returning
                // does not by itself finish the method.
                return await tcs.Task;
            }
            finally
            {
                _tcs = new TaskCompletionSource<SimpleSelectableItemViewModel>();
            }
        }
    }
}
