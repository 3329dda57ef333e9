using System;
using System.ComponentModel;
using Taldara.CustomControls;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Essentials;

namespace IxnoVan.Views
{
    /// <summary>
    /// The page's handlers, as on ZoMatingRegistrationPage; the layout is built in
    /// ZoMatingModificationPage.xaml.cs.
    /// </summary>
    public partial class ZoMatingModificationPage
    {
        public ZoMatingModificationPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new mating date moves the end date's range: from the day after it to 30 days from now.
        /// </summary>
        private void InseminationDateSelector_OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The layout code hooks this up before it builds the end date selector.
            if (sender is DateSelector field && field.Date != null && InseminationToDateSelector != null)
            {
                InseminationToDateSelector.MinimumDate = field.Date.Value.AddDays(1);
                InseminationToDateSelector.MaximumDate = DateTime.Now.AddDays(30);
            }
        }

        private void OnTappedMatingQualityInfoLabel(object sender, EventArgs e)
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await Navigation.ShowPopupAsync(new InbreedingDegreeInfoDialog());
            });
        }
    }
}
