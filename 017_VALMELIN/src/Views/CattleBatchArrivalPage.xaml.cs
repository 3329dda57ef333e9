using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using VALMELIN.Localizations;
using VALMELIN.Models;
using Taldara.Components.Portable.Annotations;
using VALMELIN.Controllers;
using VALMELIN.AnimalTracing.Portable.Models;
using VALMELIN.AnimalTracing.Portable.Services;
using VALMELIN.Utils;
using VALMELIN.Domain.Entities;
using VALMELIN.AnimalTracing.Portable.Helpers;
using Taldara.Components.Portable.Interfaces;

namespace VALMELIN.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CattleBatchArrivalPage : ContentPage
    {
        public CattleBatchArrivalPage()
        {
            // DefaultPageStyle must already be in application resources, because this resolves the
            // StaticResource and throws if it is missing.
            InitializeComponent();
        }
    }
}
