/*
 * Xamarin.Forms page that forwards each search-bar text change to its binding context's search
 * command.
 */
using IxnoVan.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchMultiSelectionPage : ContentPage
    {
        public SearchMultiSelectionPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The command receives the sender rather than the new text; the change is ignored if the
        /// binding context lacks that interface or command.
        /// </summary>
        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            (this.BindingContext as ISearchMultiSelectionViewModel)?.SearchCommand?.Execute(sender);
        }
    }
}
