/*
 * Backs the offspring list page of one animal. InitializeAsync takes the animal from the
 * navigation parameter, asks the offspring handler for its offspring and wraps each record in an
 * item view model. Every item shares the same two lookup commands. Each command fetches the tapped
 * ear tag's details through the wait-dialog handler and opens the animal overview modal, or shows
 * a toast when no animal is found.
 */
using Taldara.Components;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using Taldara.Components.ComponentMessaging;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using System;
using VALMELIN;
using VALMELIN.Utilities;
using System.Linq;
using VALMELIN.Domain.DataObjects;
using IxnoVan.ItemViewModels;
using IxnoVan.Navigation;
using IxnoVan.Navigation.Parameters;
using IxnoVan.Localizations;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.ViewModels
{
    public class OffspringViewModel : ListViewModelBase<OffspringItemViewModel>, IInitializableAsync<OffspringNavParam>
    {
        private readonly IDetailFormatter _detailFormatter;
        private readonly IFamilyTreeNavigation _familyTreeNavigation;
        private readonly IOffspringGetAnimalDetailHandler _getAnimalDetailHandler;
        private readonly IOffspringGetOffspringsHandler _getOffspringsHandler;
        private readonly IDialog _dialog;
        private string _earTagNumber;
        private string _name;
        private bool _isEmptyList;
        private AnimalData _animal;

        public OffspringViewModel(IDialog dialog,
                                  IDetailFormatter detailFormatter,
                                  IFamilyTreeNavigation familyTreeNavigation,
                                  INamedNavigation navigator,
                                  IMessageHub messageHub,
                                  IOpenAuthValidationUiHelper openAuthValidationUiHelper,
                                  IOffspringGetAnimalDetailHandler getAnimalDetailHandler,
                                  IOffspringGetOffspringsHandler getOffspringsHandler
        ) : base(navigator, dialog, messageHub, openAuthValidationUiHelper)
        {
            _detailFormatter = detailFormatter ?? throw new ArgumentNullException(nameof(detailFormatter));
            _familyTreeNavigation = familyTreeNavigation ?? throw new ArgumentNullException(nameof(familyTreeNavigation));
            _getAnimalDetailHandler = getAnimalDetailHandler ?? throw new ArgumentNullException(nameof(getAnimalDetailHandler));
            _getOffspringsHandler = getOffspringsHandler ?? throw new ArgumentNullException(nameof(getOffspringsHandler));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
        }

        /// <summary>
        /// EarTagNumber and Name raise no change notification of their own; InitializeAsync
        /// announces them through RaiseAllPropertyChanged.
        /// </summary>
        public virtual string EarTagNumber => _earTagNumber;

        public virtual string Name => _name;

        public virtual bool IsEmptyList
        {
            get { return _isEmptyList; }
            set { Set(ref _isEmptyList, value); }
        }

        protected virtual AnimalData Animal => _animal;

        private AsyncCommand<string> _earTagNumberCommand;
        private AsyncCommand<string> _fatherEartagNumberCommand;

        /// <summary>
        /// Both commands are created lazily on first read and reuse OnFamilyLookupAsync; the string
        /// parameter is the ear tag to look up, so one handler serves both the animal's own tag and
        /// the father's tag.
        /// </summary>
        public virtual ICommand EarTagNumberCommand => _earTagNumberCommand ?? (_earTagNumberCommand = new AsyncCommand<string>(OnFamilyLookupAsync, CanLookupOffspring));

        public virtual ICommand FatherEartagNumberCommand => _fatherEartagNumberCommand ?? (_fatherEartagNumberCommand = new AsyncCommand<string>(OnFamilyLookupAsync, CanLookupOffspring));
        protected virtual bool IsForeignAnimal { get; set; }

        protected virtual bool CanLookupOffspring(string arg)
        {
            return true;
        }

        protected virtual async Task OnFamilyLookupAsync(string arg)
        {
            // The handler shows and hides its own wait dialog; a null result means no animal
            // matched the ear tag.
            var animalData = await _getAnimalDetailHandler.GetAnimalDetailAsync(arg);
            if (animalData != null)
            {
                await _familyTreeNavigation.PushModalAsync("Page-AnimalOverviewModal", animalData);
            }
            else
            {
                // Hides any wait dialog that may still be showing before the toast appears.
                _dialog.HideWaitDialog();
                _dialog.ShowToast(Localized.msgInvalidLookupId, 2);
            }
        }

        public virtual async Task InitializeAsync(params OffspringNavParam[] param)
        {
            // Without a first parameter, the method returns and nothing is loaded.
            if (param?[0] == null)
            {
                return;
            }
            _animal = param[0].AnimalData;
            IsForeignAnimal = param[0].IsForeignAnimal;
            _earTagNumber = _animal.EarTagNumber;
            _name = _animal.Name;
            // On failure the offspring handler shows an alert and returns an empty sequence, so a
            // failed load ends with an empty list and IsEmptyList set to true.
            EntityListItemViewModelList = await GetOffspringViewModels();
            IsEmptyList = !EntityListItemViewModelList.Any();
            // Raised only after all fields are set, so EarTagNumber, Name and the list binding
            // update together.
            RaiseAllPropertyChanged();
        }

        private async Task<ObservableCollection<OffspringItemViewModel>> GetOffspringViewModels()
        {
            var offsprings = await _getOffspringsHandler.GetOffspringsAsync(_animal.EarTagNumber, IsForeignAnimal);
            // A null sequence yields an empty collection, just as when there are no offspring.
            if (offsprings != null)
            {
                var offspringList = new ObservableCollection<OffspringItemViewModel>();
                foreach (var item in offsprings)
                {
                    // Each item gets the same command instances, so tapping any row runs this view
                    // model's OnFamilyLookupAsync.
                    var itemViewModel = new OffspringItemViewModel(
                        _detailFormatter,
                        EarTagNumberCommand,
                        FatherEartagNumberCommand);
                    itemViewModel.SetEntity(item);
                    offspringList.Add(itemViewModel);
                }
                return offspringList;
            }
            return new ObservableCollection<OffspringItemViewModel>();
        }
    }
}
