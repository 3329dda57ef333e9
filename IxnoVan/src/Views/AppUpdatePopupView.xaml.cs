/*
 * Shows a popup that binds to itself to display the running app's version and build beside
 * caller-supplied update text, with a command that opens the platform's app store page.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Device = Xamarin.Forms.Device;
using Taldara.Components.XamarinForms;
using System.Windows.Input;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppUpdatePopupView : PopupPage
    {
        public AppUpdatePopupView(string appUpdateInfo)
        {
            InitializeComponent();
            // Binding to itself lets the XAML read the properties below directly.
            BindingContext = this;

            CurrentVersionDescription = $"{VersionTracking.CurrentVersion} ({VersionTracking.CurrentBuild})";
            AppUpdateInfo = appUpdateInfo;

            RaisePropertyChangedEvent();
        }

        internal void RaisePropertyChangedEvent()
        {
            // Passing null signals that all properties changed, so bindings re-read values set
            // after InitializeComponent.
            OnPropertyChanged(null);
        }

        public string CurrentVersionDescription { get; }
        public string AppUpdateInfo { get; }

        public ICommand UpdateCommand
        {
            get
            {
                return new AsyncCommand(async () =>
                {
                    // Android gets the Play Store page; any other platform gets the App Store
                    // page.
                    await Launcher.OpenAsync(Device.RuntimePlatform == "Android" ? "https://play.google.com/store/apps/details?id=YOUR_ANDROID_APP_ID" : "https://apps.apple.com/app/idYOUR_APPLE_APP_ID");
                });
            }
        }
    }
}
