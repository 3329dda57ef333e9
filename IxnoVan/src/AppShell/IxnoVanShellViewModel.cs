/*
 * A shell view model whose commands each start a navigation by page name or reset the root to the
 * login page, except SelectValmelinNumberCommand, which hands the view model to the selection
 * handler. ServerEnvironment and SelectedValmelinNumber have no fields of their own and are read
 * from the app context each time. Bindings therefore see new values only when InitializeAsync or
 * the number selection raises PropertyChanged for them.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using IxnoVan.Modularity;
using IxnoVan.ViewModels;
using Taldara.Components;
using Taldara.Components.XamarinForms;

namespace IxnoVan.AppShell
{
    /// <summary>
    /// Binding context of the shell ("Page-Main"): the flyout shows the server environment and the
    /// selected VALMELIN number, and its menu items open pages by name.
    /// </summary>
    public class IxnoVanShellViewModel : ViewModelAbs, IIxnoVanShellViewModel, IInitializableAsync
    {
        private readonly INavigationExt _navigator;
        private readonly IAppContext _appContext;
        private readonly IMainValmelinNumberSelectionHandler _mainValmelinNumberSelectionHandler;

        public IxnoVanShellViewModel(INavigationExt navigator, IAppContext appContext, IMainValmelinNumberSelectionHandler mainValmelinNumberSelectionHandler)
        {
            // Null dependencies fail here at construction rather than later, when a command runs.
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _appContext = appContext ?? throw new ArgumentNullException(nameof(appContext));
            _mainValmelinNumberSelectionHandler = mainValmelinNumberSelectionHandler ?? throw new ArgumentNullException(nameof(mainValmelinNumberSelectionHandler));

            UserProfileCommand = new AsyncCommand(() => _navigator.GoToAsync(PageNames.UserProfile));
            SelectValmelinNumberCommand = new AsyncCommand(SelectValmelinNumberAsync);
            EstrusMasterDataCommand = new AsyncCommand(() => _navigator.GoToAsync(PageNames.EstrusMasterData));
            LabReportCommand = new AsyncCommand(() => _navigator.GoToAsync(PageNames.LabReportList));
            // The login page resets the root and opens modally (IxnoVanShell.ResetRootAsync).
            LoginOutCommand = new AsyncCommand(() => _navigator.ResetRootAsync(PageNames.OAuthUserInfo));
            // A non-string argument becomes null, so WebViewer is still opened, with a null
            // parameter, rather than skipped.
            ShowHtmlCommand = new AsyncCommand(arg => _navigator.GoToAsync<string>(PageNames.WebViewer, arg as string));
            // Only a string argument navigates; anything else, null included, returns a completed
            // task and nothing happens.
            MenuCommand = new AsyncCommand(arg => arg is string pageName ? _navigator.GoToAsync(pageName) : Task.CompletedTask);
        }

        /// <summary>
        /// Empty on the production environment.
        /// </summary>
        public virtual string ServerEnvironment =>
            _appContext.Environment == VALMELIN.Domain.ServerEnvironment.Prod ? string.Empty : _appContext.Environment.ToString();

        public virtual int? SelectedValmelinNumber => _appContext.SelectedValmelinNumber;

        public ICommand UserProfileCommand { get; }
        public ICommand SelectValmelinNumberCommand { get; }
        public ICommand EstrusMasterDataCommand { get; }
        public ICommand LabReportCommand { get; }
        public ICommand LoginOutCommand { get; }
        public ICommand ShowHtmlCommand { get; }
        public ICommand MenuCommand { get; }

        public virtual Task InitializeAsync()
        {
            // Neither value is stored, so raising both makes bindings reread the app context's
            // current environment and number.
            RaisePropertyChanged(nameof(ServerEnvironment));
            RaisePropertyChanged(nameof(SelectedValmelinNumber));
            return Task.CompletedTask;
        }

        protected virtual async Task SelectValmelinNumberAsync()
        {
            // The change is raised only after the handler completes, so bindings read whatever
            // number it set; raising it earlier would show the old value.
            await _mainValmelinNumberSelectionHandler.SelectValmelinNumberAsync(this);
            RaisePropertyChanged(nameof(SelectedValmelinNumber));
        }
    }
}
