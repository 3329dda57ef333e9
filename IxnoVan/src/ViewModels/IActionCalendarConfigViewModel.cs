/*
 * On/off switches for each kind of action calendar entry and for displaying the estrus status.
 */
namespace IxnoVan.ViewModels
{
    public interface IActionCalendarConfigViewModel
    {
        bool StartEstrusControl { get; set; }
        bool NextEstrus { get; set; }
        bool PregnancyCheck { get; set; }
        bool DryOff { get; set; }
        bool CalvingDate { get; set; }
        bool DisplayEstrusStatus { get; set; }
    }
}
