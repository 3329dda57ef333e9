/*
 * Opens a lab report's PDF when a matching list row is selected, then clears the selection.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Taldara.Components.XamarinForms.ViewModel;
using IxnoVan.Domain.DataObjects;
using IxnoVan.ViewModels;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LabReportListPage : ContentPage
    {
        public LabReportListPage()
        {
            InitializeComponent();
        }

        void ListView_OnItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var viewModel = e.SelectedItem;

            // Rows that aren't lab report item view models, or that don't implement
            // ILabReportDocumentOpener, are ignored; the `as` cast then gives null and `?.` skips
            // the call, which is not awaited.
            if (viewModel is EntityListItemViewModelBase<LabReportListItemData>)
            {
                var labReportViewModel = viewModel as ILabReportDocumentOpener;

                labReportViewModel?.OpenPdfAsync();
            }

            // Clearing the selection lets the same row be tapped again; the resulting null
            // selection fails the type check, so nothing opens.
            LabReportListView.SelectedItem = null;
        }
    }
}
