/*
 * Bundles the six handlers used by the arrival notification screen into one object, so the view
 * model takes a single dependency. The view model reaches the category picker, the label sector
 * picker with its item source, the submit flow and the initial list request through these
 * properties. Each handler is checked once in the constructor and then kept for the facade's
 * lifetime.
 */
using System;

namespace IxnoVan.ViewModels
{
    public class SwineArrivalNotificationHandlersFacade : ISwineArrivalNotificationHandlersFacade
    {
        /// <summary>
        /// Arguments are checked in parameter order, so the first null one names the
        /// ArgumentNullException.
        /// </summary>
        public SwineArrivalNotificationHandlersFacade(ILabelSectorSelectionHandler labelSectorSelectionHandler,
                                                      ISwineArrivalNotificationSubmitHandler swineArrivalNotificationSubmitHandler,
                                                      ISwineArrivalLabelBaseRegistrationHandler swineArrivalLabelBaseRegistrationHandler,
                                                      ISwineCategorySelectionHandler swineCategorySelectionHandler,
                                                      ISwineLabelSectorSelectionItemsHandler swineLabelSectorSelectionItemsHandler,
                                                      IInitialProductionSectorSwineListRequestHandler initialProductionSectorSwineListRequestHandler)
        {
            LabelSectorSelectionHandler = labelSectorSelectionHandler ?? throw new ArgumentNullException(nameof(labelSectorSelectionHandler));
            SwineArrivalNotificationSubmitHandler = swineArrivalNotificationSubmitHandler ?? throw new ArgumentNullException(nameof(swineArrivalNotificationSubmitHandler));
            SwineArrivalLabelBaseRegistrationHandler = swineArrivalLabelBaseRegistrationHandler ?? throw new ArgumentNullException(nameof(swineArrivalLabelBaseRegistrationHandler));
            SwineCategorySelectionHandler = swineCategorySelectionHandler ?? throw new ArgumentNullException(nameof(swineCategorySelectionHandler));
            SwineLabelSectorSelectionItemsHandler = swineLabelSectorSelectionItemsHandler ?? throw new ArgumentNullException(nameof(swineLabelSectorSelectionItemsHandler));
            InitialProductionSectorSwineListRequestHandler = initialProductionSectorSwineListRequestHandler ?? throw new ArgumentNullException(nameof(initialProductionSectorSwineListRequestHandler));
        }

        /// <summary>
        /// The properties are get-only and assigned only in the constructor; they are virtual, so a
        /// derived facade can return other handlers.
        /// </summary>
        public virtual ILabelSectorSelectionHandler LabelSectorSelectionHandler { get; }
        public virtual ISwineArrivalNotificationSubmitHandler SwineArrivalNotificationSubmitHandler { get; }
        public virtual ISwineArrivalLabelBaseRegistrationHandler SwineArrivalLabelBaseRegistrationHandler { get; }
        public virtual ISwineCategorySelectionHandler SwineCategorySelectionHandler { get; }
        /// <summary>
        /// The view model uses this handler both to fill the sector list from a message and to read
        /// the items offered in the label sector picker.
        /// </summary>
        public virtual ISwineLabelSectorSelectionItemsHandler SwineLabelSectorSelectionItemsHandler { get; }
        public virtual IInitialProductionSectorSwineListRequestHandler InitialProductionSectorSwineListRequestHandler { get; }
    }
}
