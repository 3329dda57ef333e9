/*
 * Bundles six read-only handlers for a swine arrival notification: label sector selection,
 * submission, label-based registration, category selection, label sector items and the initial
 * sector list request.
 */
namespace IxnoVan.ViewModels
{
    public interface ISwineArrivalNotificationHandlersFacade
    {
        ILabelSectorSelectionHandler LabelSectorSelectionHandler { get; }
        ISwineArrivalNotificationSubmitHandler SwineArrivalNotificationSubmitHandler { get; }
        ISwineArrivalLabelBaseRegistrationHandler SwineArrivalLabelBaseRegistrationHandler { get; }
        ISwineCategorySelectionHandler SwineCategorySelectionHandler { get; }
        ISwineLabelSectorSelectionItemsHandler SwineLabelSectorSelectionItemsHandler { get; }
        IInitialProductionSectorSwineListRequestHandler InitialProductionSectorSwineListRequestHandler { get; }
    }
}
