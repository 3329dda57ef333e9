using System;
using System.Linq;
using Taldara.Components.XamarinForms.ViewModel;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Utilities;
using VALMELIN.Utilities;
using Localized = IxnoVan.Localizations.Localized;
using LocalizationUtil = IxnoVan.Utilities.LocalizationUtil;

namespace IxnoVan.ItemViewModels
{
    /// <summary>Implementation of <see cref="IActionCalendarListItemViewModel"/>.</summary>
    public class ActionCalendarListItemViewModel : EntityListItemViewModelBase<IActionCalendar>,
                                                   IActionCalendarListItemViewModel,
                                                   IActionCalendarListItemViewModelFactory
    {
        /// <summary>Constant for Normal Item background color.</summary>
        private const string NormalItemBgcolor = "#ffffff";

        /// <summary>Constant for Past Event Date Item background color.</summary>
        private const string PastEventDateItemBgcolor = "#ff6666";

        /// <summary>Creates action calendar list item view models.</summary>
        private readonly Func<IActionCalendarListItemViewModel> _actionCalendarListItemViewModelFunc;

        /// <summary>The detail format utility.</summary>
        private readonly IDetailFormatter _detailFormatter;

        /// <summary>Initializes a new instance of the <see cref="ActionCalendarListItemViewModel" /> class.</summary>
        /// <param name="actionCalendarListItemViewModelFunc">Creates action calendar list item view model.</param>
        /// <param name="detailFormatter">The detail format utility.</param>
        public ActionCalendarListItemViewModel(Func<IActionCalendarListItemViewModel> actionCalendarListItemViewModelFunc, IDetailFormatter detailFormatter)
        {
            // Both dependencies are required; a null argument fails construction here rather than
            // on first use by a list row.
            _actionCalendarListItemViewModelFunc = actionCalendarListItemViewModelFunc ?? throw new ArgumentNullException(nameof(actionCalendarListItemViewModelFunc));
            _detailFormatter = detailFormatter ?? throw new ArgumentNullException(nameof(detailFormatter));
        }

        /// <inheritdoc />
        public virtual string EarTagNumber =>
            Entity.EarTagNumber;

        /// <inheritdoc />
        public virtual string Name =>
            Entity.AnimalName;

        /// <inheritdoc />
        public virtual string ActionType =>
            LocalizationUtil.GetBreedingNotificationEventType(Entity.NextUpcomingEventTypeId);

        /// <inheritdoc />
        public virtual string EstrusDate =>
            _detailFormatter.GetLongDateString(Entity.UpcomingEventDate);

        /// <inheritdoc />
        public virtual string ItemBGColor =>
            IsPastEventDate() ? PastEventDateItemBgcolor : NormalItemBgcolor;

        /// <inheritdoc />
        public virtual string BreedingStatus =>
            LocalizationUtil.GetCattleHistoryTranslation(Entity.BreedingStatus);

        /// <inheritdoc />
        public virtual int? TransponderNumber =>
            Entity.TransponderNumber;

        /// <inheritdoc />
        public virtual bool IsStatusVisible { get; set; }

        /// <summary>Determine if the event date is passed from current date.</summary>
        /// <returns>True if the upcoming event date lies in the past.</returns>
        internal bool IsPastEventDate()
        {
            // Compares against UTC now, so the stored upcoming date is treated as UTC; a past date
            // turns the row background to the past-event color.
            return Entity.UpcomingEventDate < DateTime.UtcNow;
        }

        /// <inheritdoc />
        public virtual IActionCalendarListItemViewModel Create(IActionCalendar actionCalendar)
        {
            // The factory builds a fresh view model for each entity, so this instance acts only as
            // a factory and its own Entity is not used here.
            var itemViewModel = _actionCalendarListItemViewModelFunc();

            // Only view models deriving from the entity base can take an entity; any other
            // implementation is returned with no entity set.
            if (itemViewModel is EntityListItemViewModelBase<IActionCalendar> entityListItemViewModelBase)
            {
                // The entity must be set before any property is read, since every display property
                // dereferences Entity.
                entityListItemViewModelBase.SetEntity(actionCalendar);
            }

            return itemViewModel;
        }
    }
}
