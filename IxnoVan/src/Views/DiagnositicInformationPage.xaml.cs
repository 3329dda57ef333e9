/*
 * Page whose list selection hands the tapped diagnostic entry to the view model's
 * copy-to-clipboard method, then clears the selection so the same row can be tapped again.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxnoVan.ViewModels;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DiagnositicInformationPage : ContentPage
    {
        public DiagnositicInformationPage()
        {
            InitializeComponent();
        }

        private void DiagnosticInfoListView_OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing the selection below raises this handler again with a null item, which these
            // type checks skip, so nothing is copied twice.
            if (BindingContext is DiagnosticInformationViewModel vm)
                if (e.SelectedItem is DiagnosticData diagnosticData)
                    vm.CopyToClipboard(diagnosticData);

            // Unselect the Selected Item
            DiagnosticInfoListView.SelectedItem = null;
        }
    }
}
