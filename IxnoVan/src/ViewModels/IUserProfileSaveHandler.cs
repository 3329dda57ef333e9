/*
 * Saves a given user profile model through one asynchronous call.
 */
using System.Threading.Tasks;
using IxnoVan.Models;

namespace IxnoVan.ViewModels
{
    public interface IUserProfileSaveHandler
    {
        Task SaveUserProfileAsync(IUserProfileModel userProfile);
    }
}
