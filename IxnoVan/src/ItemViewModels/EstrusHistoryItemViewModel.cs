using Taldara.Components.XamarinForms.Navigation;
using Taldara.Components.XamarinForms.ViewModel;
using IxnoVan.Domain.DataObjects;
using VALMELIN.Utilities;
using Localized = IxnoVan.Localizations.Localized;

namespace IxnoVan.ItemViewModels
{
    /// <summary>Implementation of <see cref="EntityListItemViewModelBase{TEnitity}"/>.</summary>
    public class EstrusHistoryItemViewModel : EntityListItemViewModelBase<EstrusNotificationEvent>
    {
        /// <summary>The named navigation.</summary>
        private readonly INamedNavigation _namedNavigator;

        /// <summary>The detail format utility.</summary>
        private readonly IDetailFormatter _detailFormatter;

        /// <summary>Initializes a new instance of the <see cref="EstrusHistoryItemViewModel" /> class.</summary>
        /// <param name="namedNavigator">The named navigation.</param>
        /// <param name="detailFormatter">The detail format utility.</param>
        public EstrusHistoryItemViewModel(INamedNavigation namedNavigator, IDetailFormatter detailFormatter)
        {
            // Dependencies are not null-checked, so a missing formatter surfaces only when Date is
            // first read.
            _namedNavigator = namedNavigator;
            _detailFormatter = detailFormatter;
            // The label is read once at construction and is not refreshed if the culture changes
            // later.
            DaysSincePreviousEstrusText = Localized.lblDaysSincePreviousEstrus;
        }

        /// <summary>Gets the notification type.</summary>
        public string Event => Entity.NotificationType.ItemText;

        /// <summary>Gets the formatted date.</summary>
        public string Date => _detailFormatter.GetShortDateString(Entity.EventDate);

        /// <summary>Gets the bull name.</summary>
        public string BullName => Entity.BullName;

        /// <summary>Gets a value indicating whether the bull name is visible.</summary>
        public bool IsBullNameVisible =>
            !string.IsNullOrWhiteSpace(Entity.BullName) ||
            !string.IsNullOrEmpty(Entity.BullName);

        /// <summary>Gets the value of estrus category.</summary>
        public string EstrusCategoryText => Entity.EstrusCategory?.ItemText;

        /// <summary>Gets a value indicating whether the estrus category text is visible.</summary>
        public bool IsEstrusCategoryTextVisible =>
            Entity.EstrusCategory != null &&
            Entity.EstrusCategory.ItemValue != 0;

        /// <summary>Gets the value of the last pregnancy check.</summary>
        public string PregnancyCheckText => Entity.PregnancyState?.ItemText;

        /// <summary>Gets a value indicating whether the pregnancy check text is visible.</summary>
        public bool IsPregnancyCheckTextVisible =>
            Entity.PregnancyState != null &&
            Entity.PregnancyState.ItemValue != 0;

        /// <summary>Gets the days since previous estrus text.</summary>
        public string DaysSincePreviousEstrusText { get; private set; }

        /// <summary>Gets the number of days since the previous estrus.</summary>
        public int DaysSincePreviousEstrus => Entity.DaysSincePreviousEstrus;

        /// <summary>Gets a value indicating whether the days since previous estrus notation is visible.</summary>
        public bool IsDaysSincePreviousEstrusVisible => Entity.DaysSincePreviousEstrus > 0;
    }
}
