using System;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain.Common;
using IxnoVan.Navigation;
using IxnoVan.ViewModels;
using VALMELIN.Domain.DataObjects;
using Localized = IxnoVan.Localizations.Localized;

namespace IxnoVan.ItemViewModels
{
    /// <inheritdoc />
    public class FamilyNavigationHandler : IFamilyNavigationHandler
    {
        /// <summary>Interface list of the family tree page navigation.</summary>
        private readonly Navigation.IFamilyTreeNavigation _familyTreeNavigation;

        /// <summary>Dialog field to be use in this class.</summary>
        private readonly IDialog _dialog;

        /// <summary>Get animal detail</summary>
        private readonly IGetAnimalDetailHandler _getAnimalDetailHandler;

        /// <summary>Initializes a new instance of the <see cref="FamilyNavigationHandler" /> class.</summary>
        /// <param name="dialog">The dialog instance.</param>
        /// <param name="familyTreeNavigation">The family tree navigation.</param>
        /// <param name="getAnimalDetailHandler">The get animal detail handler.</param>
        /// <exception cref="ArgumentNullException">Throws exception if a dependency is Null.</exception>
        public FamilyNavigationHandler(IDialog dialog, Navigation.IFamilyTreeNavigation familyTreeNavigation, IGetAnimalDetailHandler getAnimalDetailHandler)
        {
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _familyTreeNavigation =
                familyTreeNavigation ?? throw new ArgumentNullException(nameof(familyTreeNavigation));
            _getAnimalDetailHandler = getAnimalDetailHandler ?? throw new ArgumentNullException(nameof(getAnimalDetailHandler));
        }

        /// <summary>Handles navigating to animal overview modal honour.</summary>
        /// <param name="earTagNumber">The ear tag number.</param>
        public virtual async Task TryNavigateToAnimalOverviewModalAsync(string earTagNumber)
        {
            // Local ear tags are used unchanged; all others are normalized to the validated length
            // before the lookup.
            var eartagNumber = EartagUtil.IsLocal(earTagNumber)
                ? earTagNumber
                : EartagUtil.ToValidatedLengthEartagNumber(earTagNumber);

            var animalDetail = await _getAnimalDetailHandler.GetAnimalDetailAsync(eartagNumber);

            if (animalDetail != null)
            {
                await _familyTreeNavigation.PushModalAsync<AnimalDetailData>("Page-AnimalOverviewModal", animalDetail);
            }
            else
            {
                // When no animal is found, the wait dialog is hidden and a toast is shown instead
                // of navigating.
                _dialog.HideWaitDialog();
                _dialog.ShowToast(Localized.msgInvalidLookupId, 2);
            }
        }
    }
}
