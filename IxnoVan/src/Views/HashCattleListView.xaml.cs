using System;
using System.Diagnostics.CodeAnalysis;
using System.Reactive;
using System.Reactive.Linq;
using IxnoVan.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [SuppressMessage("ReSharper", "LocalizableElement")]
    [ExcludeFromCodeCoverage]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HashCattleListView : ContentView, IDisposable
    {
        private readonly IDisposable _filterSubscription;

        public HashCattleListView()
        {
            InitializeComponent();

            // Throttle emits only the latest text once 500 ms pass without typing, on the default
            // scheduler's thread, so the filter is sent to the UI thread. A missing or
            // non-matching BindingContext skips filtering.
            _filterSubscription = Observable
                .FromEventPattern<TextChangedEventArgs>(h => SearchBar.TextChanged += h, h => SearchBar.TextChanged -= h)
                .Select(ev => ev.EventArgs.NewTextValue)
                .Throttle(TimeSpan.FromMilliseconds(500))
                .Subscribe(text => Device.BeginInvokeOnMainThread(() => (BindingContext as IHashCattleListViewModel)?
                    .FilterListCommand.Execute(text)));
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unhooks TextChanged, so later typing no longer filters.
                _filterSubscription?.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
