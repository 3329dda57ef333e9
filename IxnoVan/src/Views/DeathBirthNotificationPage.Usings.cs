namespace IxnoVan.Views
{
    using Autofac;
    using Essential.Interfaces.UserInterfaces.AlertViews;
    using Essential.Interfaces.UserInterfaces.Navigation;
    using Essential.Interfaces.UserInterfaces.ProgressViews;
    using Essential.Interfaces.UserInterfaces.WaitingViews;
    using Taldara.UITools.CustomControls;
    using Taldara.UITools.CustomControls.DTO.Controls;
    using Taldara.UITools.CustomControls.DTO.Controls.Animal_full_list;
    using Taldara.UITools.CustomControls.DTO.Controls.Animal_light_list;
    using Taldara.UITools.CustomControls.DTO.Controls.TabControl2;
    using IxnoVan.Common.Globals;
    using IxnoVan.Common.Globals.Toolkits.UITools;
    using IxnoVan.Common.Models;
    using IxnoVan.Domain.Services._Base;
    using IxnoVan.Domain.Services.BackgroundOperationServices._Base;
    using IxnoVan.Domain.Services.BackgroundOperationServices.WhiteBoardServices;
    using IxnoVan.Domain.Services.BackgroundOperationServices.WhiteBoardServices.Holders;
    using IxnoVan.Domain.Services.HttpRequestService.Animals;
    using IxnoVan.Domain.Services.HttpRequestService.Animals.DTO;
    using IxnoVan.Domain.Services.HttpRequestService.Animals.DTO.VALMELIN;
    using IxnoVan.Domain.Services.UserInformationService;
    using IxnoVan.Extensions;
    using IxnoVan.Localizations;
    using IxnoVan.Views._Base;

    using StackLayout = Xamarin.Forms.StackLayout;

    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class DeathBirthNotificationPage : Xamarin.Forms.ContentPage
    {     
    }

}
