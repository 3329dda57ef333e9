/*
 * Stores two boolean list settings: whether age in months and IpsSuisse are selected.
 */
using Taldara.Components.Database;
namespace IxnoVan.Domain.DataObjects
{
    public class HashCattleListConfig : DataObjectBase, IHashCattleListConfig
    {
        public virtual bool IsAgeInMonthSelected { get;set; }

        public virtual bool IsIpsSuisseSelected { get; set; }
    }
}
