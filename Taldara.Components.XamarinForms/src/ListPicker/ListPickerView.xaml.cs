/*
 * Toggles the IsSelected flag of each tapped list item, then clears the list's selection so that
 * tapping the same row again flips the flag back.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Taldara.Components.XamarinForms.ListPicker
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ListPickerView : ContentPage
    {
        public ListPickerView()
        {
            InitializeComponent();
        }

        public void lvw_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing SelectedItem below raises this event again with a null item, and this check
            // makes that second call do nothing.
            if (e.SelectedItem != null)
            {
                var item = (e.SelectedItem as ISelectable);

                item.IsSelected = !item.IsSelected;

                ((ListView)sender).SelectedItem = null;
            }
        }
    }
}
