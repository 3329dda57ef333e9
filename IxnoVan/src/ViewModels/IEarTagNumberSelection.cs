/*
 * Holds a selected ear tag with a validity flag; the async select call returns a selection
 * instance to read them from.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
	public interface IEarTagNumberSelection
	{
		string SelectedEarTagNumber { get; }
        bool IsValidEarTagNumber { get; }
        Task<IEarTagNumberSelection> SelectEarTagNumberAsync();       
    }
}
