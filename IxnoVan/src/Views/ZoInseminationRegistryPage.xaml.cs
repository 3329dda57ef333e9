/*
 * Code-behind for a XAML page whose only behavior is opening an InbreedingDegreeInfoDialog popup
 * when its tap handler fires.
 */
using System;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZoInseminationRegistryPage : ContentPage
    {
        public ZoInseminationRegistryPage()
        {
            InitializeComponent();
        }

        private void OnTappedMatingQualityInfoLabel(object sender, EventArgs e)
        {
            // The popup is queued onto the UI thread and the handler returns at once, without
            // waiting for the dialog to open or close.
            MainThread.BeginInvokeOnMainThread(async () =>
                                                   await Navigation.ShowPopupAsync(new InbreedingDegreeInfoDialog()));
        }
    }
}
