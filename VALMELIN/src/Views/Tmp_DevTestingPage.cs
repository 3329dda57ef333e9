using Xamarin.Forms;

namespace VALMELIN.Views
{
    /// <summary>
    /// Placeholder page of the developers' menu entry (PageNames.DevTesting).
    /// </summary>
    public class Tmp_DevTestingPage : ContentPage
    {
    }
}
