/*
 * Selects a health data item passed as an untyped object.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ISelectableHealthDataItem
    {
        Task SelectHealthDataItemAsync(object obj);
    }
}
