/*
 * Boolean flags, one per action calendar event type or display option, plus AllOrNothingSelection,
 * which returns a bool.
 */
namespace IxnoVan.Domain.DataObjects
{
    public interface IActionCalendarConfig
    {
        bool StartEstrusControl { get; set; }

        bool NextEstrus { get; set; }

        bool PregnancyCheck { get; set; }

        bool DryOff { get; set; }

        bool CalvingDate { get; set; }

        bool DisplayEstrusStatus { get; set; }

        bool AllOrNothingSelection();
    }
}
