using Taldara.Components.XamarinForms;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// The yard slaughter notification of the base app, on this app's page.
    /// </summary>
    public class YardSlaughterViewModel : VALMELIN.ViewModels.YardSlaughterNotificationViewModel, IYardSlaughterViewModel
    {
        public YardSlaughterViewModel(IDialog dialog, VALMELIN.ViewModels.IYardSlaughterSelectEarTagNumberHandler selectEarTagNumberHandler,
            VALMELIN.ViewModels.IYardSlaughterSubmitNotificationHandlers submitNotificationHandlers)
            : base(dialog, selectEarTagNumberHandler, submitNotificationHandlers)
        {
        }
    }
}
