/*
 * Code-behind for a page whose list view passes the selected medication's entity to the binding
 * context, when that context implements IMedicationListItemSelectable, and then clears the
 * selection.
 */
using IxnoVan.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MedicationListPage : ContentPage
    {
        public MedicationListPage()
        {
            InitializeComponent();
        }

        void MedicationListListView_OnItemSelected(System.Object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                // Selected items of any other type are ignored.
                var item = e.SelectedItem as MedicationListItemViewModel;
                if (item != null)
                {
                    (BindingContext as IMedicationListItemSelectable)?.SelectMedicineAsync(item.Entity);
                }
            }

            // Clearing the selection raises this handler again with a null item, which the null
            // check skips; it also lets the same row be chosen again.
            MedicationListListView.SelectedItem = null;
        }
    }
}
