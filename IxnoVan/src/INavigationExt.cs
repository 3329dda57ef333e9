using System.Threading.Tasks;
using IxnoVan.Navigation;
using Taldara.Components.XamarinForms.Navigation;

namespace IxnoVan
{
    /// <summary>
    /// Named navigation of the app shell, with its modal stack and list pickers; NavigateTo pushes a
    /// page first and initialises it afterwards.
    /// </summary>
    public interface INavigationExt : INamedNavigation, IModalNavigation, IListPickerNavigation
    {
        Task NavigateTo(string pageName);
        Task NavigateTo<TParam>(string pageName, params TParam[] param);
    }
}
