/*
 * Code-behind of the yard slaughter notification page, which only loads its XAML.
 */
using Xamarin.Forms;

namespace VALMELIN.Views
{
    public partial class YardSlaughterNotificationPage : ContentPage
    {
        public YardSlaughterNotificationPage()
        {
            InitializeComponent();
        }
    }
}
