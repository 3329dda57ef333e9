using System.Windows.Input;
using IxnoVan.Models.Interfaces;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// The sign-in page's view model of this app: the base sign-in with the working focus and genera
    /// chosen with the VALMELIN number, and the hidden switch of the server environment.
    /// </summary>
    public interface IOpenAuthLoginViewModel : VALMELIN.ViewModels.IOpenAuthLoginViewModel, IPrimaryWorkingFocusModel
    {
        ICommand SetEnvironmentCommand { get; }
    }
}
