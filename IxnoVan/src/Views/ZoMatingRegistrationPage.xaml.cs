/*
 * Code-behind for a page that keeps one date selector's allowed range tied to the date chosen in
 * another, and opens an info popup when a label is tapped.
 */
using System;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZoMatingRegistrationPage
    {
        public ZoMatingRegistrationPage()
        {
            InitializeComponent();
        }

        private void BindableObject_OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any property change triggers this, but the range is only reset when the sender is a
            // DateSelector with a date set.
            if (sender is Taldara.CustomControls.DateSelector field)
                if (field.Date != null)
                {
                    // Picking 10 March allows 11 March onward, and up to 30 days from today.
                    InseminationToDateSelector.MinimumDate = field.Date.Value.AddDays(1);
                    InseminationToDateSelector.MaximumDate = DateTime.Now.AddDays(30);
                }
        }

        private void OnTappedMatingQualityInfoLabel(object sender, EventArgs e)
        {
            // Showing the popup is UI work, so it is queued onto the main thread.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await Navigation.ShowPopupAsync(new InbreedingDegreeInfoDialog());
            });
        }
    }
}
