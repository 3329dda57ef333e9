/*
 * Backs a page whose single command navigates to the page named by the command parameter. The
 * command is always enabled, and a parameter that is not a non-blank string is ignored.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using Taldara.Components.XamarinForms.ViewModel;

namespace VALMELIN
{
    public class NotificationTypesPageViewModel : ViewModelBase
    {
        public NotificationTypesPageViewModel(INamedNavigation navigator)
        {
            if (navigator == null) throw new ArgumentNullException(nameof(navigator));

            _navigator = navigator;
            // No dialog is passed, so navigation errors are rethrown by the command rather than
            // shown as alerts.
            _menuCommand = new VALMELINAsyncCommand(ExecuteMenuCommandAsync, CanExecuteMenuCommand);
        }

        private INamedNavigation _navigator;
        private VALMELINAsyncCommand _menuCommand;

        public System.Windows.Input.ICommand MenuCommand => _menuCommand;

        protected virtual bool CanExecuteMenuCommand(object obj)
        {
            return true;
        }

        protected async virtual Task ExecuteMenuCommandAsync(object obj)
        {
            // A non-string parameter becomes null here, so it is skipped just like an empty or
            // blank name.
            string pageName = obj as string;
            if (!string.IsNullOrWhiteSpace(pageName))
            {
                await _navigator.GoToAsync(pageName);
            }
        }
    }
}
