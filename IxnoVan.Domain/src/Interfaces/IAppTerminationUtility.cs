/*
 * Single method that exits the running application.
 */
namespace IxnoVan.Domain.Interfaces
{
    public interface IAppTerminationUtility
    {
        void ExitApp();
    }
}
