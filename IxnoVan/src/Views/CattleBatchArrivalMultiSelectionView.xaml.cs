/*
 * Debounces typing in the filter entry and hands the settled text to the binding context's search.
 * It also passes list selections to the binding context and then clears the list's highlight. The
 * text subscription starts in the constructor and lasts until Dispose releases it.
 */
using IxnoVan.Localizations;
using IxnoVan.ViewModels;
using System;
using System.Linq;
using System.Reactive.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CattleBatchArrivalMultiSelectionView : ContentView, IDisposable
    {
        private readonly IDisposable _disposableFilterChanged;

        public CattleBatchArrivalMultiSelectionView()
        {
            InitializeComponent();

            // Throttle emits only after 500 ms with no new text, so quickly typing "abc" gives one
            // search for "abc". It emits off the UI thread, so the search is marshalled back to
            // the main thread.
            _disposableFilterChanged = Observable
                .FromEventPattern<TextChangedEventArgs>(ev => FilterEntry.TextChanged += ev,
                    ev => FilterEntry.TextChanged -= ev)
                .Select(arg => arg.EventArgs.NewTextValue)
                .Throttle(TimeSpan.FromMilliseconds(500))
                .Subscribe(query => Device.BeginInvokeOnMainThread(() => OnNextFilterSearch(query)));
        }

        private async void OnNextFilterSearch(string query)
        {
            var viewModel = BindingContext as IFilterSearcher;
            // If the binding context does not implement IFilterSearcher, the search is silently
            // dropped.
            if (viewModel == null)
            {
                return;
            }

            await viewModel.FilterSearchAsync(query);
        }

        private void ListView_OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            (BindingContext as IFilterListItemSelection)?.SelectItemAsync(e.SelectedItem);
            // Clearing the selection lets the same row be picked again.
            ListView.SelectedItem = null;
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing the subscription removes the TextChanged handler.
                _disposableFilterChanged?.Dispose();
            }
        }
    }
}
