using Taldara.Components.Database;
using IxnoVan.Domain.Models;
namespace IxnoVan.Domain.DataObjects
{
    /// <summary>
    /// Persisted cattle list display switches.
    /// </summary>
    public class HashCattleListConfig : DataObjectBase, IHashCattleListConfig
    {
        public virtual bool IsAgeInMonthSelected { get;set; }

        public virtual bool IsIpsSuisseSelected { get; set; }
    }
}
