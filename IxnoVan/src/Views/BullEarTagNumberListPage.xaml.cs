/*
 * Filters a list screen as the user types and passes list selections to the bound view model. Text
 * changes from the filter entry are throttled, moved to the main thread and handed to the binding
 * context's search when it implements IFilterSearcher. The subscription is kept in a list and
 * disposed with the page.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Reactive.Subjects;
using IxnoVan.ViewModels;
using Xamarin.Essentials;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BullEarTagNumberListPage : ContentPage, IDisposable
    {
        /// <summary>
        /// Holds the text-change subscription so Dispose can release it; null entries are skipped
        /// there.
        /// </summary>
        private readonly List<IDisposable> _composableDispose = new List<IDisposable>();

        private string _latestFilterText;

        public BullEarTagNumberListPage()
        {
            InitializeComponent();

            var subscription = Observable
                .FromEventPattern<TextChangedEventArgs>(ev => FilterEntry.TextChanged += ev, ev => FilterEntry.TextChanged -= ev)
                .Select(ev => ev.EventArgs.NewTextValue)
                .Throttle(TimeSpan.FromMilliseconds(150))
                .Subscribe(text => MainThread.BeginInvokeOnMainThread(() => OnNextFilteringText(text)));

            _composableDispose.Add(subscription);
        }


        private async void OnNextFilteringText(string filterText)
        {
            if (!(BindingContext is IFilterSearcher oBindingContext))
            {
                return;
            }

            // Text that arrives while a search is running is kept and searched once that search ends.
            _latestFilterText = filterText;
            // When the context reports busy, the stored text is left for the running loop below to
            // pick up.
            if (BindingContext is IFilterSearchStatus filterSearchStatus && filterSearchStatus.IsBusyFiltering)
            {
                return;
            }

            string searchedText;
            // Repeats until the searched text matches the latest one: if "a" is searching and "ab"
            // arrives, a second pass searches "ab".
            do
            {
                searchedText = _latestFilterText;
                await oBindingContext.FilterSearchAsync(searchedText);
            }
            while (searchedText != _latestFilterText);
        }

        void ListView_OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Selections are ignored when the binding context is not this view model type.
            if (this.BindingContext is IBullEarTagNumberListViewModel iViewModel)
            { 
                iViewModel.SelectIdentityCommand.Execute(e.SelectedItem);
            }
        }
        #region IDisposable 

        /// <summary>
        /// Public dispose
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the subscriptions held by this screen
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // DISPOSE OF MANAGED OBJECTS:
                // dispose any IDisposable instances
                //         that are contained in ANY fields

                this._composableDispose.ForEach((d) => d?.Dispose());
            }
        }
        #endregion
    }
}
