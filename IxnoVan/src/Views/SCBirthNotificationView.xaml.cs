/*
 * Code-behind for a Xamarin.Forms page whose constructor only builds its XAML-defined layout.
 */
using IxnoVan.ViewModels;
using System.Reactive.Disposables;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxnoVan.Views
{
    public partial class SCBirthNotificationView : ContentPage
    {
        public SCBirthNotificationView()
        {
            // Named XAML elements stay null until this generated call runs.
            InitializeComponent();
        }
    }

}
