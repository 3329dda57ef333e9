using Xamarin.Forms;

namespace VALMELIN.Views
{
    public partial class AnimalHistoryDetailPage : ContentPage
    {
    }
}
