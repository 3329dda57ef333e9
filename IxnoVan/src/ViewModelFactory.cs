/*
 * Resolves view models by name from an Autofac lifetime scope. The two Initialized variants also
 * run async initialization before they return the view model. Resolution itself is synchronous and
 * is wrapped in an already completed task. Any resolution error becomes a
 * ViewModelResolutionException that carries the requested name.
 */
using System;
using System.Threading.Tasks;
using Autofac;
using Taldara.Components;
using Taldara.Components.XamarinForms.Exceptions;
using Taldara.Components.XamarinForms.ViewModel;

namespace IxnoVan
{
    /// <summary>
    /// Resolves view models by the page names under which the module registers them.
    /// </summary>
    public class ViewModelFactory : IViewModelFactory
    {
        private readonly ILifetimeScope _lifetimeScope;

        public ViewModelFactory(ILifetimeScope lifetimeScope)
        {
            _lifetimeScope = lifetimeScope ?? throw new ArgumentNullException(nameof(lifetimeScope));
        }

        public virtual Task<ViewModelBase> GetViewModelAsync(string name)
        {
            try
            {
                return Task.FromResult(_lifetimeScope.ResolveNamed<ViewModelBase>(name));
            }
            catch (Exception e)
            {
                // The method is not async, so this exception is thrown directly to the caller and
                // is not stored in a returned task. Awaiting callers still see the same exception.
                throw new ViewModelResolutionException(name, e);
            }
        }

        public virtual async Task<ViewModelBase> GetInitializedViewModel(string name)
        {
            var viewModel = await GetViewModelAsync(name);
            // A view model without IInitializableAsync is returned as resolved, with no
            // initialization run.
            if (viewModel is IInitializableAsync initializable)
            {
                await initializable.InitializeAsync();
            }

            return viewModel;
        }

        public virtual async Task<ViewModelBase> GetInitializedViewModelAsync<TParam>(string name, params TParam[] param)
        {
            var viewModel = await GetViewModelAsync(name);
            // Initialization runs only when the view model implements the interface for this exact
            // TParam. For example, a view model that implements IInitializableAsync<int> is
            // returned uninitialized when TParam is string. The param array is handed on as is.
            if (viewModel is IInitializableAsync<TParam> initializable)
            {
                await initializable.InitializeAsync(param);
            }

            return viewModel;
        }
    }
}
