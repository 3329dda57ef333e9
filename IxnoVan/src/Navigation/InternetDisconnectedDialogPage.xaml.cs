using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;

using VALMELIN.Localizations;


namespace IxnoVan.Navigation
{
	/// <summary>
	/// Page containing a confirmation dialog.
	/// </summary>
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class InternetDisconnectedDialogPage : PopupPage
	{
		#region CONSTRUCTOR
        /// <summary>
        /// Constructor.
        /// </summary>
        public InternetDisconnectedDialogPage()
		{
			// Initialize UI element
			InitializeComponent();
		}
        #endregion

        #region OVERRIDE

        /// <summary>
        ///Does not allow user to escape with physical Back button.
        /// </summary>
        /// <returns>The back button pressed.</returns>
        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the popup stays open; since
            // background taps are also disabled, the confirm button is the only way forward.
            return true;
        }

        #endregion
    }


}
