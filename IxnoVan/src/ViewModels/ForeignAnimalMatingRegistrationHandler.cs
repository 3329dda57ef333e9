/*
 * Registers a mating through the foreign-animal manager and then reports the result. A wait dialog
 * covers the manager call. After that a success alert is awaited and the page navigates back.
 * RunSafeAsync receives the running task together with the mating registration title, and any
 * failure is left to it.
 */
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public class ForeignAnimalMatingRegistrationHandler : IForeignAnimalMatingRegistrationHandler, IZoAnimalMatingRegistrationHandler
    {
        private readonly INavigationExt _navigator;
        private readonly IDialog _dialog;
        private readonly IDomainTaskHandler _domainTaskHandler;
        private readonly IForeignAnimalMatingRegistrationManager _foreignAnimalMatingRegistrationManager;

        public ForeignAnimalMatingRegistrationHandler(INavigationExt navigator, IDialog dialog, IDomainTaskHandler domainTaskHandler,
            IForeignAnimalMatingRegistrationManager foreignAnimalMatingRegistrationManager)
        {
            _navigator = navigator;
            _dialog = dialog;
            _domainTaskHandler = domainTaskHandler;
            _foreignAnimalMatingRegistrationManager = foreignAnimalMatingRegistrationManager;
        }

        public virtual Task RegisterZoMatingAsync(IZoMatingRegistry registry)
        {
            // RegisterAsync is called here, so it starts and runs up to its first await before
            // RunSafeAsync receives the task.
            return _domainTaskHandler.RunSafeAsync(RegisterAsync(registry), Localized.titleZoMatingRegistration);
        }

        protected virtual async Task RegisterAsync(IZoMatingRegistry registry)
        {
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(string.Empty);

            await _foreignAnimalMatingRegistrationManager.RegisterZoMatingAsync(registry);

            _dialog.HideWaitDialog();

            // Navigation back waits until the success alert has been closed. If the manager call
            // throws, neither step runs and the page stays open.
            await _dialog.ShowAlertDialogAsync(Localized.msgForeignAnimalMatingRegistrationSuccessful, Localized.titleForeignAnimalMatingRegistration);
            await _navigator.GoBackAsync();
        }
    }
}
