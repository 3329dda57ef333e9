using Xamarin.Forms;

namespace VALMELIN.Views
{
    /// <summary>
    /// Placeholder home page, registered under PageNames.Home; no navigation leads to it.
    /// </summary>
    public class Tmp_HomeView : ContentPage
    {
    }
}
