using System;
using System.Reactive.Linq;
using System.Threading.Tasks;

using IxnoVan.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    /// <summary>
    ///     Permite seleccionar un elemento a partir de una lista generica
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FilterSingleSelectionView : IDisposable
    {
        private readonly IDisposable _disposableFilterChanged;


        /// <summary>
        ///     Constructor
        /// </summary>
        public FilterSingleSelectionView()
        {
            InitializeComponent();

            // Only the text left after 500 ms without typing is searched, so typing "abc" quickly
            // gives one search for "abc". Throttle emits on its own scheduler, so the search is sent
            // to the UI thread.
            _disposableFilterChanged =
                Observable.FromEventPattern<TextChangedEventArgs>( ev => FilterEntry.TextChanged += ev,
                                                                   ev => FilterEntry.TextChanged -= ev )
                   .Select( arg => arg.EventArgs.NewTextValue )
                   .Throttle( TimeSpan.FromMilliseconds( 500 ) )
                   .Subscribe( query => Device.BeginInvokeOnMainThread( () => OnNextFilterSearch( query ) ) );
        }

        /// <inheritdoc />
        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        ///     Punto de destrucción de recurso
        /// </summary>
        /// <param name="disposing">Indica si se llama desde un dispose</param>
        protected virtual void Dispose( bool disposing )
        {
            if(!disposing)
                return;

            // Ending the subscription also detaches the TextChanged handler from FilterEntry.
            _disposableFilterChanged?.Dispose();
        }

        /// <summary>
        /// A query that arrives while a filter is running is dropped, not queued.
        /// </summary>
        private async void OnNextFilterSearch( string query )
        {
            //Si hay algun proceso de filtrado en curso, ignoramos la entrada
            if(IsBusyFiltering())
                return;

            //Ejecutamos el proceso de filtrado
            await FilterSearchAsync( query );
        }

        private bool IsBusyFiltering()
        {
            // A context without IFilterSearchStatus counts as never busy.
            if(!( BindingContext is IFilterSearchStatus searchContext ))
                return false;

            return searchContext.IsBusyFiltering;
        }

        private async Task FilterSearchAsync( string query )
        {
            if(!( BindingContext is IFilterSearcher searcherInstance ))
                return;

            await searcherInstance.FilterSearchAsync( query );
        }

        private async void ListView_OnItemSelected( object sender, SelectedItemChangedEventArgs e )
        {
            if(!( BindingContext is IFilterListItemSelection selectionInstance ))
                return;

            // The selected item is passed as is, including null when the selection is cleared.
            await selectionInstance.SelectItemAsync( e.SelectedItem );
        }
    }
}
