/*
 * Shows a dial prompt when a service region is chosen on this page. When the sender's Text changes
 * and the region bound on the page is marked exceptional, it shows the region's phone number and
 * offers to open a tel: URI for it.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.ComponentModel;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Views.Controls;

using IxnoVan.Localizations;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SytanexInseminatorOrderingPage : ContentPage
    {
        public SytanexInseminatorOrderingPage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Other property changes, and a binding context that is not an IInseminatorOrdering, end
        /// the handler without any alert.
        /// </summary>
        async void OnSelectInseminationServiceRegionPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(FieldSelector.Text))
                return;

            var inseminatorOrdering = this.BindingContext as IInseminatorOrdering;
            if (inseminatorOrdering == null)
                return;

            await this.DisplayAlertAsync(inseminatorOrdering);
        }

        /// <summary>
        /// A null region or a region that is not exceptional shows nothing.
        /// </summary>
        protected virtual async Task DisplayAlertAsync(IInseminatorOrdering inseminationOrdering)
        {
            if (inseminationOrdering.InseminatorServiceRegion == null)
                return;
            if (inseminationOrdering.InseminatorServiceRegion.IsExceptional == false)
                return;

            await this.DisplayAlertAsync(inseminationOrdering.InseminatorServiceRegion.PhoneNumber);
        }

        protected virtual async Task DisplayAlertAsync(string phoneNumber)
        {
            // DisplayAlert returns true only for the accept button (Dial), so Abort ends here.
            if (!await base.DisplayAlert(string.Empty, Localized.msgAlertInseminationServiceNumber + " " + phoneNumber, Localized.lblDial, Localized.lblAbort))
                return;
            // The dialer is opened on the main thread after the alert closes.
            Device.BeginInvokeOnMainThread(() =>
            {
                Device.OpenUri(new Uri($"tel:{phoneNumber}"));
            });
        }
    }
}
