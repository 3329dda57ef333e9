/*
 * Extends SCAnimalDetailViewModel with back and close commands for its modal presentation. The
 * family-tree navigation is passed to the base constructor and is also kept here. This way both
 * commands pop modal pages through that navigation and not through the named navigator. This class
 * itself rejects a null familyTreeNavigation with ArgumentNullException; the other arguments are
 * handed to the base class.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Navigation;
using IxnoVan.Utilities;
using VALMELIN;
using VALMELIN.Domain.Managers;
using VALMELIN.Utilities;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Modal variant of the cattle detail, opened from the modal animal overview: back and close go
    /// through the family-tree navigation, like <see cref="AnimalOverviewModalViewModel"/>.
    /// </summary>
    public class CattleDetailModalViewModel : SCAnimalDetailViewModel, ICattleDetailModalViewModel
    {
        private readonly IFamilyTreeNavigation _familyTreeNavigation;
        private readonly AsyncCommand _backCommand;
        private readonly AsyncCommand _closeCommand;

        public CattleDetailModalViewModel(IAppContext appContext, INamedNavigation navigator, IAnimalDetailManager animalDetailManager,
            IDialog dialog, IDetailFormatter detailFormatter, IMessageHub messageHub,
            ISCAnimalDetailManager scAnimalDetailManager, ICattleRaceUtility cattleRaceUtility, IExceptionThrowerUtil exceptionThrowerUtil,
            IPageFactory pageFactory, IOpenAuthValidationUiHelper openAuthValidationUiHelper,
            IFamilyTreeNavigation familyTreeNavigation,
            ICattleLabelBaseDataQueryManager cattleLabelBaseDataQueryManager,
            IHashCattleListConfigManager hashCattleListConfigManager)
            : base(appContext, navigator, animalDetailManager, dialog, detailFormatter, messageHub, scAnimalDetailManager, cattleRaceUtility,
                exceptionThrowerUtil, pageFactory, openAuthValidationUiHelper, familyTreeNavigation, cattleLabelBaseDataQueryManager,
                hashCattleListConfigManager)
        {
            _familyTreeNavigation = familyTreeNavigation ?? throw new ArgumentNullException(nameof(familyTreeNavigation));
            // Both handlers ignore the command argument.
            _backCommand = new AsyncCommand(OnBackAsync);
            _closeCommand = new AsyncCommand(OnCloseAsync);
        }

        /// <summary>
        /// Exposed as ICommand for binding. They are virtual so a subclass can supply other
        /// commands.
        /// </summary>
        public virtual ICommand BackCommand => _backCommand;

        public virtual ICommand CloseCommand => _closeCommand;

        /// <summary>Back leaves only this screen; close removes every open modal screen.</summary>
        protected virtual Task OnBackAsync(object arg) => _familyTreeNavigation.PopModalAsync();

        protected virtual Task OnCloseAsync(object arg) => _familyTreeNavigation.PopAllModalAsync();
    }
}
