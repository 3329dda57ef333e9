/*
 * Login page that ignores the hardware back button and, after five quick taps, runs the bound view
 * model's SetEnvironmentCommand with the binding context as its parameter.
 */
using System;
using IxnoVan.ViewModels;
using VALMELIN;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OpenAuthLoginPage : ContentPage, IOpenAuthLoginPage
    {
        private const int NumberOfTapsRequired = 5;
        private const int ToleranceInMs = 1000;

        public OpenAuthLoginPage()
        {
            InitializeComponent();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the page stays open.
            return true;
        }

        private DateTime? _lastTap;
        private byte _numberOfTaps;
        private void TapGestureRecognizer_OnTapped(object sender, EventArgs e)
        {
            // The first tap, or any tap within 1000 ms of the previous one, continues the streak;
            // a slower tap restarts it at 1.
            if (!_lastTap.HasValue || (DateTime.Now - _lastTap.Value).TotalMilliseconds < ToleranceInMs)
            {
                // Compared with 4 because this tap is the fifth: taps one to four raise the count
                // from 0 to 4.
                if (_numberOfTaps == NumberOfTapsRequired - 1)
                {
                    // Clearing both fields means the next tap starts a new streak.
                    _numberOfTaps = 0;
                    _lastTap = null;
                    if (BindingContext is IxnoVan.ViewModels.IOpenAuthLoginViewModel openLoginViewModel)
                    {
                        openLoginViewModel.SetEnvironmentCommand.Execute(BindingContext);
                    }
                }
                else
                {
                    _numberOfTaps++;
                    _lastTap = DateTime.Now;
                }
            }
            else
            {
                _numberOfTaps = 1;
                _lastTap = DateTime.Now;
            }
        }
    }
}
