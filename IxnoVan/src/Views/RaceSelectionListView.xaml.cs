/*
 * Code-behind for a list page: each tap flips the item's selection flag, passes the item to the
 * view model's select command, then clears the list's highlight.
 */
using Taldara.Components.XamarinForms.ListPicker;

using IxnoVan.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace IxnoVan.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RaceSelectionListView : ContentPage
	{
		public RaceSelectionListView()
		{
			InitializeComponent ();
		}


		private void ListView_OnItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
			// Clearing SelectedItem below raises this event again with null, so this return skips
			// that second pass.
			if (e.SelectedItem == null)
			{
				return;
			}

			if (e.SelectedItem is ISelectable selectable)
			{
				selectable.IsSelected = !selectable.IsSelected;
			}

			if (BindingContext is IRaceSelectionViewModel viewModel)
			{
				viewModel.SelectItemCommand.Execute(e.SelectedItem);
			}

			if (sender is ListView listView)
			{
				// Resetting the selection lets the same row be tapped again to flip it back.
				listView.SelectedItem = null;
			}
		}
	}
}
