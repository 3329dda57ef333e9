using System;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserProfilePage : ContentPage, IUserProfilePage
    {
        public UserProfilePage()
        {
            InitializeComponent();
        }

        /// <summary>Hides the expanders as long as the phone number entry has focus. They will appear again when the entry is out of focus.</summary>
        private void PhoneNumberEntry_OnFocused(object sender, FocusEventArgs e)
        {
            // The chained assignment gives both expanders one value; e.IsFocused is true here, so
            // both collapse.
            AgateNumExpander.IsExpanded = MembershipsExpander.IsExpanded = ! e.IsFocused;
        }

        /// <summary>Shows the expanders again when the phone number entry loses focus.</summary>
        /// <remarks>Only applied on the Android platform.</remarks>
        private void PhoneNumberEntry_OnUnfocused(object sender, FocusEventArgs e)
        {
            // On other platforms both expanders stay collapsed after the phone number entry loses
            // focus.
            if (Device.RuntimePlatform == Device.Android)
            {
                // e.IsFocused is false during Unfocused, so this expands both.
                AgateNumExpander.IsExpanded = MembershipsExpander.IsExpanded = ! e.IsFocused;
            }
        }

        private void InseminatorLabel_OnSizeChanged(object sender, System.EventArgs e)
        {
        }
    }
}
