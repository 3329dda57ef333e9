/*
 * Code-behind for a page of selectable items: tapping an item flips its IsSelected flag and clears
 * the list's selection so it can be tapped again, search text changes run the view model's search
 * command, and back navigation is blocked.
 */
using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.ViewModels;
using Xamarin.Forms;

namespace IxnoVan.Views
{
    public partial class ListPickerView : ContentPage
    {
        public ListPickerView()
        {
            InitializeComponent();
        }

        public void lvw_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Setting SelectedItem to null below raises this event again with a null item, which
            // this check ignores.
            if (e.SelectedItem != null)
            {
                var data = e.SelectedItem as ISelectable;
                data.IsSelected = !data.IsSelected;
                (sender as ListView).SelectedItem = null;
            }
        }

        /// <summary>
        /// Passes the SearchBar itself as the command parameter; a null SearchCommand means nothing
        /// happens.
        /// </summary>
        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            (BindingContext as ViewModels.ListPickerViewModel).SearchCommand?.Execute(sender);
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true cancels the back navigation, so the page stays open.
            return true;
        }
    }
}
