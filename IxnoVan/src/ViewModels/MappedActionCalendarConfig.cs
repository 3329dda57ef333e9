using IxnoVan.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Represents the mapped action calendar config.
    /// </summary>
    public class MappedActionCalendarConfig
    {
        /// <summary>
        /// The view model.
        /// </summary>
        private readonly IActionCalendarConfigViewModel _viewModel;

        /// <summary>
        /// The action calendar config.
        /// </summary>
        private readonly IActionCalendarConfig _actionCalendarConfig;

        /// <summary>
        /// Initializes a new instance of the <see cref="MappedActionCalendarConfig"/> class.
        /// </summary>
        public MappedActionCalendarConfig(IActionCalendarConfigViewModel viewModel, IActionCalendarConfig actionCalendarConfig)
        {
            _viewModel = viewModel;
            _actionCalendarConfig = actionCalendarConfig;

            // All mapping runs in the constructor, so Value is complete once the object exists;
            // later changes to the view model are not reflected.
            ConstructConfiguration();
        }

        /// <summary>
        /// Constructs the configuration.
        /// </summary>
        private void ConstructConfiguration()
        {
            // The correction must run before mapping, otherwise an all-false selection would be
            // saved as is instead of being widened to every event type.
            CorrectUnselectedAllOptions();
            MapToConfiguration();

            // Value is the same instance passed in, now mutated, not a copy.
            Value = _actionCalendarConfig;
        }

        /// <summary>
        /// Gets the value of the mapped action calendar config.
        /// </summary>
        public virtual IActionCalendarConfig Value { get; private set; }

        /// <summary>
        /// Maps to configuration.
        /// </summary>
        protected virtual void MapToConfiguration()
        {
            _actionCalendarConfig.StartEstrusControl = _viewModel.StartEstrusControl;
            _actionCalendarConfig.NextEstrus = _viewModel.NextEstrus;
            _actionCalendarConfig.PregnancyCheck = _viewModel.PregnancyCheck;
            _actionCalendarConfig.DryOff = _viewModel.DryOff;
            _actionCalendarConfig.CalvingDate = _viewModel.CalvingDate;
            _actionCalendarConfig.DisplayEstrusStatus = _viewModel.DisplayEstrusStatus;
        }

        /// <summary>
        /// Corrects the unselected all options.
        /// </summary>
        protected virtual void CorrectUnselectedAllOptions()
        {
            // DisplayEstrusStatus is deliberately left out of this check; it controls status
            // visibility, not which event types are shown.
            if (!_viewModel.StartEstrusControl
                && !_viewModel.NextEstrus
                && !_viewModel.PregnancyCheck
                && !_viewModel.DryOff
                && !_viewModel.CalvingDate)
            {
                // Writes back to the view model itself, so the caller sees every option switched
                // on after construction.
                _viewModel.StartEstrusControl = _viewModel.NextEstrus = _viewModel.PregnancyCheck = _viewModel.DryOff = _viewModel.CalvingDate = true;
            }
        }
    }
}
