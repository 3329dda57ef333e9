/*
 * Waits for a 500 ms pause in typing in the filter box, then passes the latest text to the binding
 * context if it implements IFilterSearcher, and forwards list selections to a context that
 * implements ISelectableMedicineItem. The text subscription made in the constructor stays active
 * until Dispose is called.
 */
using IxnoVan.ViewModels;
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchMedicineListPage : ContentPage, IDisposable
    {
        private readonly IDisposable _subscriptionTextChanged;

        public SearchMedicineListPage()
        {
            InitializeComponent();

            // Throttle emits only after 500 ms with no new text and runs on a timer thread, so the
            // result is sent back to the main thread.
            _subscriptionTextChanged = Observable.FromEventPattern<TextChangedEventArgs>(
                ev => this.FilterEntry.TextChanged += ev,
                ev => this.FilterEntry.TextChanged -= ev)
                .Select(ev => ev.EventArgs.NewTextValue)
                .Throttle(TimeSpan.FromMilliseconds(500))
                .Subscribe(text => Device.BeginInvokeOnMainThread(() => OnNextTextChanged(text)));
        }

        protected virtual async void OnNextTextChanged(string text)
        {
            // If the binding context does not implement IFilterSearcher, the text is ignored.
            if (BindingContext is IFilterSearcher filterSearcher)
            {
                await filterSearcher.FilterSearchAsync(text);
            }
        }

        private async void CompediumListView_OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (BindingContext is ISelectableMedicineItem selectableMedicineItem)
            {
                await selectableMedicineItem.SelectMedicineAsync(e.SelectedItem);
            }

            // Clearing the selection lets the same row be tapped again.
            CompediumListView.SelectedItem = null;
        }

        #region IDisposable Support

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing the subscription removes the TextChanged handler through the remove
                // delegate passed to FromEventPattern.
                _subscriptionTextChanged?.Dispose();
            }
        }
        #endregion
    }
}
