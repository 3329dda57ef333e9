/*
 * Looks up localized ear tag type texts by building a resource key from a fixed prefix and the
 * numeric type, e.g. GetEarTagTypeName with type 3 reads EarTagTypesName_3;
 * ResourceManager.GetString returns null for an absent key.
 */
using System.Text;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;

namespace IxnoVan.Domain.Managers
{
    public class OrderCattleEarTagsResources :IOrderCattleEarTagsResources
    {
        public OrderCattleEarTagsResources() { }

        public virtual string GetEarTagTypeInfo(int selectedEarTagType)
        {
            return Localized.ResourceManager.GetString($"EarTagTypesInfo_{selectedEarTagType}");
        }

        public virtual string GetEarTagTypeName(int selectedEarTagType)
        {
            return Localized.ResourceManager.GetString($"EarTagTypesName_{selectedEarTagType}");
        }

        public string GetEarTagTypeAmountInfo(int selectedEarTagType)
        {
            return Localized.ResourceManager.GetString($"EarTagTypesAmountInfo_{selectedEarTagType}");
        }
    }
}
