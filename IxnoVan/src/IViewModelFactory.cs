using System.Threading.Tasks;
using Taldara.Components.XamarinForms.ViewModel;

namespace IxnoVan
{
    /// <summary>
    /// Resolves the view model registered under a page name, without its page.
    /// </summary>
    public interface IViewModelFactory
    {
        /// <summary>Resolves the view model only; the caller initialises it.</summary>
        Task<ViewModelBase> GetViewModelAsync(string name);

        /// <summary>Resolves the view model and runs its InitializeAsync().</summary>
        Task<ViewModelBase> GetInitializedViewModel(string name);

        /// <summary>Resolves the view model and runs its InitializeAsync(param).</summary>
        Task<ViewModelBase> GetInitializedViewModelAsync<TParam>(string name, params TParam[] param);
    }
}
