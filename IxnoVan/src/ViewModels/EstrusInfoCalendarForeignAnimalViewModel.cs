/*
 * Presents the ear tag, name and birth date of an animal passed in from the estrus calendar and
 * offers a command to register a mating for it. InitializeAsync copies these values from the
 * navigation parameter into display fields and announces all properties at once.
 * RegisterZoMatingCommand then loads the available breeding bulls and opens the mating
 * registration page with the animal and those bulls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Navigation;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public class EstrusInfoCalendarForeignAnimalViewModel : ViewModelAbs, IEstrusInfoCalendarForeignAnimalViewModel, IForeignAnimalDataPresentation, IInitializableAsync<EstrusCalendarNavParam>
    {
        private readonly INamedNavigation _navigator;
        private readonly IDialog _dialog;
        private string _dateOfBirth;
        private string _earTagNumber;
        private string _cattleName;
        /// <summary>
        /// Set to an empty string by InitializeAsync, so no breeding status is shown here.
        /// </summary>
        private string _cattleHistoryState;
        private readonly AsyncCommand _registerZoMatingCommand;
        private AnimalData _cattleData;
        private readonly IGetBreedingBullsHandler _getBreedingBullsHandler;

        public EstrusInfoCalendarForeignAnimalViewModel(INamedNavigation navigator, IDialog dialog, IGetBreedingBullsHandler getBreedingBullsHandler)
        {
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _getBreedingBullsHandler = getBreedingBullsHandler ?? throw new ArgumentNullException(nameof(getBreedingBullsHandler));

            _registerZoMatingCommand = new AsyncCommand(RegisterZoMatingAsync, CanRegisterZoMating);
        }

        public virtual string EarTagNumber => _earTagNumber;

        public virtual string CattleName => _cattleName;

        public virtual string CattleHistoryState => _cattleHistoryState;

        public virtual string DateOfBirth => _dateOfBirth;

        public virtual AnimalData CattleData => _cattleData;

        public virtual ICommand RegisterZoMatingCommand => _registerZoMatingCommand;

        public virtual async Task InitializeAsync(params EstrusCalendarNavParam[] param)
        {
            // Throws when the array, its first element or that element's AnimalData is null.
            if (param?[0]?.AnimalData == null)
            {
                throw new ArgumentNullException(nameof(param));
            }

            // A missing birth date becomes an empty string; otherwise the date is formatted with
            // dots as day, month, year.
            _dateOfBirth = param[0].AnimalData.BirthDate.HasValue ? param[0].AnimalData.BirthDate.Value.ToString("dd.MM.yyy") : string.Empty;
            _earTagNumber = param[0].AnimalData.EarTagNumber;
            _cattleName = param[0].AnimalData.Name;
            _cattleHistoryState = string.Empty;
            _cattleData = param[0].AnimalData;

            // The getters read plain fields without notifications, so one broad change
            // notification updates every binding.
            RaiseAllPropertyChanged();

            await Task.CompletedTask;
        }

        protected virtual bool CanRegisterZoMating(object arg)
        {
            return true;
        }

        protected virtual async Task RegisterZoMatingAsync(object arg)
        {
            // A null result from the handler is treated like an empty list.
            var breedingBulls = (await _getBreedingBullsHandler.GetBreedingBullsAsync())?.ToList() ?? new List<IBreedingBull>();

            // Without any breeding bull the command neither navigates nor shows a message.
            if (breedingBulls.Any())
            {
                await _navigator.GoToAsync("Page-ForeignAnimalMatingRegistration", new ZoMatingRegistryNavParam(_cattleData, breedingBulls));
            }
        }
    }
}
