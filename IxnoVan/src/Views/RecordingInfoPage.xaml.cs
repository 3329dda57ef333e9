/*
 * Defines two compiled-XAML pages: a popup whose button closes it, and a log page that adds
 * nothing to its base crash-logs view.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;

namespace IxnoVan.Views
{
    /// <summary>
    /// Voice recording info page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RecordingInfoPage : Rg.Plugins.Popup.Pages.PopupPage, IRecordingInfoPage
    {
        /// <summary>
        /// Default empty page constructor.
        /// </summary>
        public RecordingInfoPage()
        {
            InitializeComponent();
        }

        void Button_OnClicked(object sender, EventArgs e)
        {
            // Runs on a thread-pool task that is not awaited, so the handler returns before the
            // popup closes.
            Task.Run(async () =>
            {
                // Passing false pops the most recently pushed popup without animation.
                await Application.Current.MainPage.Navigation.PopPopupAsync(false);
            });
        }
    }

    /// <summary>
    /// Log file.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScSystemLogPage : Taldara.Components.XamarinForms.SystemLog.DefaultCrashLogsView
    {
        public ScSystemLogPage()
            : base()
        {
            // Loads this page's XAML after the base constructor has run.
            InitializeComponent();
        }
    }
}
