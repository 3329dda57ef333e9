using System.Threading.Tasks;
using Taldara.Components.XamarinForms.ViewModel;

namespace IxnoVan
{
    /// <summary>
    /// The app's shell: holds the view models of its tab contents by page name.
    /// </summary>
    public interface IAppShell
    {
        Task ArrangeContentsAsync();
        Task InitializeContentsAsync();
        ViewModelBase GetBindingContext(string name);
    }
}
