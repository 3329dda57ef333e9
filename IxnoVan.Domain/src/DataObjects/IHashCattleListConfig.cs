/*
 * Two boolean options for the cattle list configuration.
 */
namespace IxnoVan.Domain.DataObjects
{
    public interface IHashCattleListConfig
    {
        bool IsAgeInMonthSelected { get; set; }

        bool IsIpsSuisseSelected { get; set; }
    }
}
