/*
 * Bundles the seven selection services used for a birth notification into one object so they can
 * be passed around together. The constructor stores each argument unchanged, and no other logic
 * runs.
 */
using Taldara.Components;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.Managers;
using IxnoVan.Domain.ValueObjects;
using IxnoVan.Localizations;
using IxnoVan.Navigation;
using IxnoVan.Utilities;
using VALMELIN;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using VALMELIN.Utilities;
using VALMELIN.ViewModels;
using Xamarin.Forms;
using Localized = IxnoVan.Localizations.Localized;

namespace IxnoVan.ViewModels
{
    public class BirthNotificationSelectionModels
    {
        /// <summary>
        /// No argument is checked for null, so a null argument leaves the matching property null;
        /// nothing fails until a caller uses that property.
        /// </summary>
        public BirthNotificationSelectionModels(IEarTagNumberSelection earTagNumberSelection,
            IRaceSelection raceSelection, IGenderSelection genderSelection,
            IMotherSelection motherSelection, IBreedingOrganizationSelection breedingOrganizationSelection,
            IBirthProcessSelection birthProcessSelection, IMalformationSelection malformationSelection)
        {
            EarTagNumberSelection = earTagNumberSelection;
            RaceSelection = raceSelection;
            GenderSelection = genderSelection;
            MotherSelection = motherSelection;
            BreedingOrganizationSelection = breedingOrganizationSelection;
            BirthProcessSelection = birthProcessSelection;
            MalformationSelection = malformationSelection;
        }


        /// <summary>
        /// Each property is get-only and assigned only in the constructor, but it is virtual, so a
        /// subclass can override any of them to return a different instance.
        /// </summary>
        public virtual IEarTagNumberSelection EarTagNumberSelection { get; }
        public virtual IRaceSelection RaceSelection { get; }
        public virtual IGenderSelection GenderSelection { get; }
        public virtual IMotherSelection MotherSelection { get; }
        public virtual IBreedingOrganizationSelection BreedingOrganizationSelection { get; }
        public virtual IBirthProcessSelection BirthProcessSelection { get; }
        public virtual IMalformationSelection MalformationSelection { get; }
    }
}
