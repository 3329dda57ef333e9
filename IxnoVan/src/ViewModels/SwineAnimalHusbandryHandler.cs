/*
 * Answers whether the user's animal husbandry includes pigs. It resets the web service
 * configuration, fetches the registered genera and checks them for GenusType.Pig, with a wait
 * dialog shown meanwhile. The work runs through the domain task handler's RunSafeAsync under the
 * cattle label registration title.
 */
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using VALMELIN.Domain.Enums;
using VALMELIN.Domain.Managers;

namespace IxnoVan.ViewModels
{
    public class SwineAnimalHusbandryHandler : ISwineAnimalHusbandryHandler
    {
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IDialog _dialog;
        private readonly IDomainTaskHandler _taskHandler;
        private readonly IRegisteredGeneraManager _registeredGeneraManager;

        public SwineAnimalHusbandryHandler(IWebserviceConfigurator webserviceConfigurator,
                                           IDialog dialog,
                                           IDomainTaskHandler taskHandler,
                                           IRegisteredGeneraManager registeredGeneraManager)
        {
            _webserviceConfigurator = webserviceConfigurator;
            _dialog = dialog;
            _taskHandler = taskHandler;
            _registeredGeneraManager = registeredGeneraManager;
        }

        public virtual Task<bool> AnimalHusbandryContainsSwineAsync()
        {
            // HandleAnimalHusbandryContainsSwineAsync() is called here, so it starts running
            // synchronously and shows the wait dialog before RunSafeAsync receives its task.
            return _taskHandler.RunSafeAsync(HandleAnimalHusbandryContainsSwineAsync(), Localized.titleCattleLabelRegistration);
        }

        private async Task<bool> HandleAnimalHusbandryContainsSwineAsync()
        {
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(Localized.msgWaitCheckingSwineInHusbandry);
            // Awaited before the genera request, so that request runs after the configuration
            // reset has finished.
            await _webserviceConfigurator.ResetDefaultConfigAsync(true);
            var registeredGenera = await _registeredGeneraManager.GetGeneraAsync();
            _dialog.HideWaitDialog();
            return registeredGenera.Contains(GenusType.Pig);
        }
    }
}
