using Taldara.Components.XamarinForms.ListPicker;
using IxnoVan.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    /// <summary>
    /// Ear tag loss notification: the herd's animals to pick from, filtered by ear tag or name;
    /// confirming sends a notification for each picked animal.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EartagLossNotificationPage : ContentPage
    {
        public EartagLossNotificationPage()
        {
            InitializeComponent();
        }

        private void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Each tap flips the animal's selection, as in the list picker.
            if (e.SelectedItem is ISelectable item)
                item.IsSelected = !item.IsSelected;
        }

        private async void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (BindingContext is IEartagLossViewModelFiltering filtering)
                await filtering.FilterAsync(e.NewTextValue);
        }
    }
}
