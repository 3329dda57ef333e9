/*
 * Holds the login actions as settable delegates, so each can be replaced on its own; three take
 * the login view model, one takes an environment.
 */
using System;
using System.Threading.Tasks;
using VALMELIN.Domain;

namespace IxnoVan.ViewModels
{
    public interface IOpenAuthViewModelHandlers
    {
        Func<IOpenAuthLoginViewModel, Task> ConfirmAsync { get; set; }
        Func<IOpenAuthLoginViewModel, Task> AutoSelectValmelinNumberAsync { get; set; }
        Func<IOpenAuthLoginViewModel, Task> LogoutAsync { get; set; }
        Func<ServerEnvironment, Task> SetEnvironmentAsync { get; set; }
    }
}
