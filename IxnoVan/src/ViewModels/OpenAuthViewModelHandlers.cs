/*
 * Gathers four handler services into settable delegate properties, so the login view model calls
 * them all through one dependency. Each delegate is bound to its handler's method in the
 * constructor and can be replaced later.
 */
using System;
using System.Threading.Tasks;
using VALMELIN.Domain;

namespace IxnoVan.ViewModels
{
    public class OpenAuthViewModelHandlers : IOpenAuthViewModelHandlers
    {
        public OpenAuthViewModelHandlers(IOpenAuthConfirmationHandler openAuthConfirmationHandler, IOpenAuthAutoValmelinNumberSelectionHandler openAuthAutoValmelinNumberSelectionHandler, IOpenAuthLogoutHandler openAuthLogoutHandler, IOpenAuthSetEnvironmentHandler openAuthSetEnvironmentHandler)
        {
            ConfirmAsync = openAuthConfirmationHandler.ConfirmAsync;
            AutoSelectValmelinNumberAsync = openAuthAutoValmelinNumberSelectionHandler.SelectValmelinNumberAsync;
            LogoutAsync = openAuthLogoutHandler.LogoutAsync;
            SetEnvironmentAsync = openAuthSetEnvironmentHandler.SetEnvironmentAsync;
        }

        public Func<IOpenAuthLoginViewModel,Task> ConfirmAsync { get; set; }
        public Func<IOpenAuthLoginViewModel, Task> AutoSelectValmelinNumberAsync { get; set; }
        public Func<IOpenAuthLoginViewModel, Task> LogoutAsync { get; set; }
        public Func<ServerEnvironment, Task> SetEnvironmentAsync { get; set; }
    }
}
