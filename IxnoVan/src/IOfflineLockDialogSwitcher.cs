/*
 * Declares one awaitable call that switches the offline lock dialog by connection state.
 */
using System.Threading.Tasks;

namespace IxnoVan
{
    public interface IOfflineLockDialogSwitcher
    {
        Task SwitchOfflineLockDialogAsync(bool isConnected);
    }
}
