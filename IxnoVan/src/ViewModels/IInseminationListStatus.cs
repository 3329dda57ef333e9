/*
 * Stores ear tag, name and foreign flag together; through this contract they are set only via
 * SetStatus.
 */
namespace IxnoVan.ViewModels
{
    public interface IInseminationListStatus
    {
        bool IsForeign { get; }
        string EarTagNumber { get; }
        string Name { get; }
        void SetStatus(string earTagNumber, string name, bool isForeign);
    }
}
