/*
 * Handles menu taps, where the command parameter is a string naming a target, and
 * ExecuteMenuCommandAsync checks it in a fixed order. A special key opens a platform-specific
 * app-store page, and a crash keyword throws. An absolute URI opens in the web viewer page, and
 * the OAuth user-info page name resets the navigation root. Any other text is treated as a page
 * name to navigate to.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components.XamarinForms.Navigation;
using Xamarin.Forms;
using VALMELIN.Navigation;

namespace VALMELIN.ViewModels
{
    public class MenuNavigationViewModel : ViewModelBase
    {
        private INamedNavigation _navigator;
        private VALMELINAsyncCommand _menuCommand;

        public ICommand MenuCommand => _menuCommand;

        public MenuNavigationViewModel(INamedNavigation navigator)
        {
            if(navigator == null)
            {
                throw new ArgumentNullException(nameof(navigator));
            }

            _navigator = navigator;
            _menuCommand = new VALMELINAsyncCommand(ExecuteMenuCommandAsync, CanExecuteMenuCommand, dialog: null);
        }

        protected virtual bool CanExecuteMenuCommand(object obj)
        {
            return true;
        }

        protected virtual async Task ExecuteMenuCommandAsync(object obj)
        {
            // A non-string parameter becomes null here and, like blank text, makes the command do
            // nothing.
            var targetViewModel = obj as string;

            if(string.IsNullOrWhiteSpace(targetViewModel))
            {
                return;
            }

            //Special ViewModel URI
            if (targetViewModel == "AldeRoAppLink")
            {
                string androidLink = @"https://play.google.com/store/apps/developer?id=Aldero";
                string iosLink = @"itms://itunes.apple.com/gb/artist/aldero/id716603212";

                switch (Device.RuntimePlatform)
                {
                    case Device.Android:
                        Device.OpenUri(new Uri(androidLink));
                        break;
                    case Device.iOS:
                        Device.OpenUri(new Uri(iosLink));
                        break;
                    // Platforms other than Android and iOS also get the iOS link.
                    default:
                        Device.OpenUri(new Uri(iosLink));
                        break;
                }
                return;
            }
            // The special key above must match exactly, but this keyword is compared
            // case-insensitively. The thrown exception is not caught in this method.
            if (targetViewModel.ToLowerInvariant() == "simulate_crash")
            {
                throw new Exception("Simulate Application Crash");
            }


            //Decides whether it is a navigation in the app  or a webview navigation
            if (System.Uri.IsWellFormedUriString(targetViewModel, UriKind.Absolute))
            {
				// Absolute URIs are checked before page names, so a well-formed absolute address
				// is shown in the web viewer page rather than treated as a page name.
				await _navigator.GoToAsync<string>(PageNames.WebViewer, targetViewModel);
            }
            else
            {
                // The user-info page is matched case-insensitively and opened with ResetRootAsync
                // instead of GoToAsync.
                if(string.Equals(targetViewModel.ToLowerInvariant(), PageNames.OAuthUserInfo.ToLowerInvariant()))
                {
                    await _navigator.ResetRootAsync(PageNames.OAuthUserInfo);
                }
                else
                {
                    // Every remaining string is passed unchanged as a page name, keeping its
                    // original casing.
                    await _navigator.GoToAsync(targetViewModel);
                }
            }
        }
    }
}
