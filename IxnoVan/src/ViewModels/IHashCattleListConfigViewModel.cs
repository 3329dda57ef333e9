/*
 * Two display toggles for the list: age in months and the label.
 */
namespace IxnoVan.ViewModels
{
    public interface IHashCattleListConfigViewModel
    {
        bool IsAgeInMonthSelected { get; set; }
        bool IsIpsSuisseLabelSelected { get; set; }
    }
}
