/*
 * Typing in the filter entry is debounced, and the latest text is passed to the binding context's
 * filter search on the main thread unless a filter is already running. List selections are handed
 * to the binding context and then cleared. The constructor's subscription lasts until Dispose.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using IxnoVan.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FilterMultiSelectionView : StackLayout, IDisposable
	{
		private readonly IDisposable _disposableFilterChanged;

		public FilterMultiSelectionView()
		{
			InitializeComponent();

			// Throttle emits only after 500 ms without new text, so typing "abc" quickly yields
			// one search for "abc". It fires off the UI thread, hence the main-thread dispatch.
			this._disposableFilterChanged = Observable
				.FromEventPattern<TextChangedEventArgs>(
					ev => this.FilterEntry.TextChanged += ev,
					ev => this.FilterEntry.TextChanged -= ev )
				.Select( arg => arg.EventArgs.NewTextValue )
				.Throttle( TimeSpan.FromMilliseconds( 500 ) )
				.Subscribe( query => Device.BeginInvokeOnMainThread( () => this.OnNextFilterSearch( query ) ) );
		}

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		protected virtual void Dispose( bool disposing )
		{
			if( false == disposing )
				return;

			this._disposableFilterChanged?.Dispose();
		}

		private async void OnNextFilterSearch( string query )
		{
			// A query that arrives while filtering is busy is dropped, not queued.
			if( false == this.IsBusyFiltering() )
				await this.FilterSearchAsync( query );
		}

		private bool IsBusyFiltering() => ( this.BindingContext as IFilterSearchStatus )?.IsBusyFiltering ?? false;

		private async Task FilterSearchAsync( string query )
		{
			if( ( this.BindingContext as IFilterSearcher ) is not { } vm )
				return;

			await vm.FilterSearchAsync( query );
		}

		private async void ListView_OnItemSelected( object sender, SelectedItemChangedEventArgs e )
		{
			if( ( this.BindingContext as IFilterListItemSelection ) is { } vm )
				await vm.SelectItemAsync( e.SelectedItem );
			( ( ListView )sender ).SelectedItem = null;
		}
	}
}
