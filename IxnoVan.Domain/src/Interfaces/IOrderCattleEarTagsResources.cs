/*
 * Gives three texts for a selected ear tag type: its info, its name and its amount info.
 */
namespace IxnoVan.Domain.Interfaces
{
    public interface IOrderCattleEarTagsResources
    {
        string GetEarTagTypeInfo(int selectedEarTagType);

        string GetEarTagTypeName(int selectedEarTagType);

        string GetEarTagTypeAmountInfo(int selectedEarTagType);
    }
}
