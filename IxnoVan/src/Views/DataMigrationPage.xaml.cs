/*
 * Shows a fixed localized message in an editor that undoes any edit, and keeps the page open when
 * the back button is pressed.
 */
using System.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxnoVan.Localizations;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DataMigrationPage : ContentPage
    {
        public DataMigrationPage()
        {            
            InitializeComponent();
        }
         private readonly string _message = Localized.msgDataMigrationDetailMessage;
         private void EditDataMigration_OnTextChanged(object sender, TextChangedEventArgs e)
         {
             var edi = (Editor)sender;
             // Resetting Text fires this handler again, and the equality check ends that second
             // call.
             if (edi != null && e.NewTextValue != _message)
             {
                 edi.Text = _message;
             }
         }

         protected override bool OnBackButtonPressed()
         {
             // Returning true marks the back press as handled, so the page does not navigate back.
             return true;
         }
    }
}
