/*
 * Code-behind for a page built from compiled XAML; tapping an info label opens an info dialog as a
 * popup.
 */
using System;
using VALMELIN.Domain;
using Xamarin.Essentials;
using IxnoVan.ViewModels;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ZoInseminationModificationPage : ContentPage
	{
        public ZoInseminationModificationPage()
        {
            InitializeComponent();
        }

        void OnTappedMatingQualityInfoLabel(object sender, EventArgs e)
        {  
            // The popup is shown on the main thread, and the handler returns without waiting for
            // the dialog to close.
            MainThread.BeginInvokeOnMainThread(async () => 
            {
                await Navigation.ShowPopupAsync(
                    new InbreedingDegreeInfoDialog());
            });
        }
    }
}
