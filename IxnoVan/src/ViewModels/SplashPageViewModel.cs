/*
 * Splash page view model that adds nothing to ViewModelBase; its constructor body is empty.
 */
using Taldara.Components.XamarinForms.Navigation;
using Taldara.Components.XamarinForms.ViewModel;

namespace IxnoVan.ViewModels
{
    public class SplashPageViewModel : ViewModelBase
    {
        public SplashPageViewModel(INamedNavigation navigator) { }
    }
}
