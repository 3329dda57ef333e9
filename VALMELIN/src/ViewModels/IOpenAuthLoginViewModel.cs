using System.Windows.Input;
using VALMELIN.Domain;

namespace VALMELIN.ViewModels
{
    /// <summary>
    /// The sign-in page's view model: the signed-in user and the VALMELIN number chosen for the
    /// session.
    /// </summary>
    public interface IOpenAuthLoginViewModel : IOAuthUserInfo
    {
        ServerEnvironment Environment { get; set; }

        ICommand LoginCommand { get; }

        ICommand LogoutCommand { get; }

        ICommand ConfirmLoginCommand { get; }

        ICommand SelectValmelinNumberCommand { get; }
    }
}
