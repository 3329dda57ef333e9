/*
 * Opens the animal overview modal for the bull of an insemination list item, looking the bull up
 * by ear tag number through the list manager. LookupFatherAsync hands the lookup task to the
 * domain task handler together with the list title and a wait message.
 * TryNavigateAnimalOverviewModalAsync pushes the modal with the detail data it found. When nothing
 * is found, it hides the wait dialog and shows an invalid-lookup toast.
 */
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.ItemViewModels;
using IxnoVan.Localizations;
using IxnoVan.Navigation;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Utilities;

namespace IxnoVan.ViewModels
{
    public class InseminationListFamilyTreeNavigation : IInseminationListFamilyTreeNavigation
    {
        private readonly IDialog _dialog;
        private readonly IDomainTaskHandler _domainTaskHandler;
        private readonly IInseminationListManager _manager;
        private readonly IFamilyTreeNavigation _familyTreeNavigation;
        public InseminationListFamilyTreeNavigation(IDialog dialog, IDomainTaskHandler domainTaskHandler, IInseminationListManager manager, IFamilyTreeNavigation familyTreeNavigation)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
            _domainTaskHandler = domainTaskHandler ?? throw new ArgumentNullException(nameof(domainTaskHandler));
            _familyTreeNavigation = familyTreeNavigation ?? throw new ArgumentNullException(nameof(familyTreeNavigation));
        }
        public virtual async Task LookupFatherAsync(InseminationListItemViewModel itemViewModel)
        {
            // Calling TryNavigateAnimalOverviewModalAsync starts the lookup at once, so
            // RunSafeAsync receives a task that is already running.
            await _domainTaskHandler.RunSafeAsync(TryNavigateAnimalOverviewModalAsync(itemViewModel.BullEartagNumber), Localized.titleInseminationList, Localized.msgWait);
        }

        protected virtual async Task TryNavigateAnimalOverviewModalAsync(string bullEarTagNumber)
        {
            var result = await _manager.GetAnimalDetailAsync(bullEarTagNumber);

            if (result != null)
            {
                await _familyTreeNavigation.PushModalAsync<AnimalDetailData>("Page-AnimalOverviewModal", result);
            }
            else
            {
                // Only the not-found branch hides the wait dialog in this method, and it does so
                // before showing the toast.
                _dialog.HideWaitDialog();
                _dialog.ShowToast(Localized.msgInvalidLookupId);
            }
        }
    }

}
