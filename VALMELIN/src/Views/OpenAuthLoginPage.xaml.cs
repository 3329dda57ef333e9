/*
 * A Xamarin.Forms login page, compiled from XAML, that keeps a tap count and last tap time
 * alongside fixed tap and millisecond limits.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace VALMELIN.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OpenAuthLoginPage : ContentPage, IOpenAuthLoginPage
    {
        private const int NumberOfTapsRequired = 5;
        private const int ToleranceInMs = 1000;
        private DateTime? _lastTap;
        private byte _numberOfTaps;

        public OpenAuthLoginPage ()
        {
            // Loads the compiled XAML, so named elements exist only after this call.
            InitializeComponent ();
        }

        private void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
        }
    }
}
