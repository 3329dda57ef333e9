/*
 * Presents the animal overview as a modal page within the family-tree navigation stack. It
 * overrides the detail action: it fetches the animal's detail by ear tag and pushes a detail modal
 * carrying both the overview data and that detail. Back and Close commands pop one modal or all of
 * them. Every other dependency passes straight to the base class.
 */
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using VALMELIN;
using VALMELIN.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Navigation;
using IxnoVan.Utilities;

namespace IxnoVan.ViewModels
{
    public class AnimalOverviewModalViewModel : AnimalOverviewViewModel, IAnimalOverviewModalViewModel
    {
        #region ::Constructor::

        private readonly IFamilyTreeNavigation _familyTreeNavigation;
        private readonly IAnimalOverviewGetAnimalDetailHandler _getAnimalDetailHandler;

        public AnimalOverviewModalViewModel(IFamilyTreeNavigation familyTreeNavigation, IDialog dialog, IMessageHub messageHub, IExceptionThrowerUtil exThrower, INavigationExt navigation, IAnimalOverviewManager animalOverviewManager, IOpenAuthValidationUiHelper openAuthValidationUiHelper,
            IActionCalendarUpdateStatus actionCalendarUpdateStatus, IAnimalOverviewGetAnimalDetailHandler getAnimalDetailHandler, IPdfFileLauncher pdfFileLauncher, IAppContext appContext)
            : base(navigation, animalOverviewManager, dialog, exThrower, messageHub, openAuthValidationUiHelper, actionCalendarUpdateStatus, pdfFileLauncher, appContext)
        {
            // Missing dependencies fail at construction rather than later, when a command first
            // runs.
            _familyTreeNavigation = familyTreeNavigation ?? throw new ArgumentNullException(nameof(familyTreeNavigation));
            _getAnimalDetailHandler = getAnimalDetailHandler ?? throw new ArgumentNullException(nameof(getAnimalDetailHandler));

            // The commands are built once, so BackCommand and CloseCommand always return the same
            // instances.
            _backCommand = new AsyncCommand(OnBackAsync, CanGoBack);
            _closeCommand = new AsyncCommand(OnCloseAsync, CanClose);
        }

        #endregion

        #region ::Commands::
        private readonly AsyncCommand _backCommand;
        private readonly AsyncCommand _closeCommand;

        public virtual ICommand BackCommand => this._backCommand;
        public virtual ICommand CloseCommand => this._closeCommand;
        #endregion ::Commands::

        #region ::Invokers::

        protected override async Task OnAnimalDetailAsync(object arg)
        {
            // A null detail ends the action quietly, with no navigation.
            var detailModal = await _getAnimalDetailHandler.GetAnimalDetailAsync(Model.EarTagNumber);
            if (detailModal == null) return;

            // The receiving page gets Item1 as the overview model and Item2 as the fetched detail,
            // and must read them in that order.
            var detailModalData = new Tuple<AnimalData, AnimalDetailData>(Model, detailModal);
            await _familyTreeNavigation.PushModalAsync("Page-AnimalDetailModal", detailModalData);
        }

        /// <summary>
        /// Always true, so Close stays enabled unless a subclass overrides this.
        /// </summary>
        protected virtual bool CanClose(object arg)
        {
            return true;
        }
        protected virtual async Task OnCloseAsync(object arg)
        {
            // Pops every modal, including any stacked detail pages, unlike Back, which pops only
            // the top one.
            await _familyTreeNavigation.PopAllModalAsync();
        }
        protected virtual bool CanGoBack(object arg)
        {
            return true;
        }
        protected async virtual Task OnBackAsync(object arg)
        {
            await _familyTreeNavigation.PopModalAsync();
        }
        #endregion ::Invokers::
    }
}
