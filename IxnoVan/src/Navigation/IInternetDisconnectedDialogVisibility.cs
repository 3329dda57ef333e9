/*
 * Shared read-write flag that tells whether the no-internet dialog is currently shown.
 */
namespace IxnoVan.Navigation
{
    public interface IInternetDisconnectedDialogVisibility
    {
        bool IsVisible { get; set; }
    }
}
