/*
 * Shows a success message in a popup and closes it when the OK button is clicked.
 */
using System;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Autofac;
using VALMELIN.Localizations;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BirthNotificationSuccessfulDialogView : PopupPage
    {
        private string _notificationSuccessMessage;

        public BirthNotificationSuccessfulDialogView(string notificationSuccessMessage)
        {
            InitializeComponent();
            // The page is its own binding source, so the XAML reads NotificationSuccessMessage
            // directly; this is set before the message so the first notification reaches bindings.
            BindingContext = this;
            NotificationSuccessMessage = notificationSuccessMessage;

        }

        public string NotificationSuccessMessage
        {
            get => _notificationSuccessMessage;
            set
            {
                if (value == _notificationSuccessMessage)
                {
                    return;
                }
                _notificationSuccessMessage = value;
                // Passing null reports that every property changed, so all bindings on the page
                // refresh.
                OnPropertyChanged(null);
            }
        }

        private async void OnOkButtonClicked(object sender, EventArgs e)
        {
            // Pops the topmost popup from the main page's navigation.
            await Application.Current.MainPage.Navigation.PopPopupAsync();
        }

    }
}
