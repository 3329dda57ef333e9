/*
 * Shows one AnimalStayData: InitializeAsync stores the first argument as the base list item's
 * entity and raises all property changes, and each property formats one field of it, dates through
 * the detail formatter and the stay state through LocalizationUtil. Initialization finishes
 * synchronously and returns a completed task.
 */
using System.Threading.Tasks;
using Taldara.Components;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Utilities;

namespace VALMELIN.ViewModels
{
    /// <summary>
    /// One stay of the animal's history, opened from its row in the history list.
    /// </summary>
    public class AnimalHistoryDetailViewModel : AnimalHistoryListItemViewModel, IInitializableAsync<AnimalStayData>
    {
        private readonly IDetailFormatter _detailFormatter;

        public AnimalHistoryDetailViewModel(INamedNavigation navigator, IDialog dialog, IDetailFormatter detailFormatter)
            : base(navigator, dialog, detailFormatter)
        {
            // Kept here as well because this class's own date properties format through it.
            _detailFormatter = detailFormatter;
        }

        public string AnimalHistoryState => LocalizationUtil.GetCattleStayState((CattleStayState)Entity.AnimalStayState);

        public string AnimalStayAddress => Entity.StayAddress;

        public string VALMELINNumberOrigin => Entity.VALMELINNumberOrigin?.ToString();

        public string ArrivalNotificationDate => _detailFormatter.GetShortDateString(Entity.ArrivalNotificationDate);

        public string LeavingNotificationDate => _detailFormatter.GetShortDateString(Entity.LeavingNotificationDate);

        public virtual Task InitializeAsync(params AnimalStayData[] param)
        {
            // Only the first stay is used; the caller must pass at least one.
            SetEntity(param[0]);
            RaiseAllPropertyChanged();
            return Task.CompletedTask;
        }
    }
}
