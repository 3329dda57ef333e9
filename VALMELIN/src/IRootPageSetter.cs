using System.Threading.Tasks;

namespace VALMELIN
{
    /// <summary>
    /// Sets the application's root page from the sign-in state: the main page or the login page.
    /// </summary>
    public interface IRootPageSetter
    {
        Task NavigateToRootPageAsync();
    }
}
