/*
 * Groups terms handling: loading the status, asking whether confirmation is needed, and
 * confirming.
 */
using System.Threading.Tasks;

namespace IxnoVan.Services
{
    public interface ITermsServicesFacade
    {
        bool IsConfirmationNeeded { get; }

        Task ConfirmTermsAsync();
        Task InitializeStatusAsync();
    }
}
