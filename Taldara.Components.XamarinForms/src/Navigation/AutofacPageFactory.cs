using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Autofac;
using Taldara.Components.XamarinForms.Exceptions;
using Taldara.Components.XamarinForms.ViewModel;
using Xamarin.Forms;

namespace Taldara.Components.XamarinForms.Navigation
{
    /// <summary>
    /// Resolves a page by its name key from the Autofac scope (registered with .Named&lt;Page&gt;),
    /// together with the view model registered under the same name (.Named&lt;ViewModelBase&gt;),
    /// initializes the view model, binds the two and then initializes the page. A page without a
    /// registered view model is its own binding context.
    /// </summary>
    public class AutofacPageFactory : IPageFactory
    {
        readonly ILifetimeScope _lifetimeScope;

        public AutofacPageFactory(ILifetimeScope lifetimeScope)
        {
            _lifetimeScope = lifetimeScope ?? throw new ArgumentNullException(nameof(lifetimeScope));
        }

        public virtual Task<Page> GetAsync(string pageName)
            => GetInitializedPageAsync(pageName, x => x is IInitializableAsync i ? i.InitializeAsync() : null);

        public virtual Task<Page> GetAsync<TParam>(string pageName, params TParam[] param)
            => GetInitializedPageAsync(pageName, x => x is IInitializableAsync<TParam> i ? i.InitializeAsync(param) : null);

        /// <summary>
        /// bindingContext is null when no view model is registered under the page name.
        /// </summary>
        protected virtual void Resolve(string pageName, out Page page, out object bindingContext)
        {
            try
            {
                page = _lifetimeScope.ResolveNamed<Page>(pageName);
            }
            catch (Exception e)
            {
                throw new PageResolutionException(pageName, e);
            }

            try
            {
                bindingContext = _lifetimeScope.ResolveOptionalNamed<ViewModelBase>(pageName);
            }
            catch (Exception e)
            {
                throw new ViewModelResolutionException(pageName, e);
            }
        }

        /// <summary>
        /// A view model that needs its view gets it through InitializeWithBindingContextAsync once
        /// it is the page's binding context.
        /// </summary>
        protected virtual async Task SetBindingContextAsync(string pageName, Page page, object bindingContext)
        {
            try
            {
                page.BindingContext = bindingContext;
            }
            catch (Exception e)
            {
                throw new BindingContextException(pageName, e);
            }

            if (bindingContext is IInitializableWithBindingContextAsync initializable)
            {
                try
                {
                    await initializable.InitializeWithBindingContextAsync(page);
                }
                catch (Exception e)
                {
                    throw new BindingContextAsyncException(pageName, e);
                }
            }
        }

        /// <summary>
        /// A failed view model initialization does not stop the navigation: the page is still
        /// shown, and the failure is written to the debug output.
        /// </summary>
        protected virtual void OnViewModelInitializationFailed(string pageName, Exception e)
        {
            Debug.WriteLine(new ViewModelInitializationException(pageName, e));
        }

        /// <summary>
        /// The view model is initialized before it is bound, so the page shows the values that its
        /// initialization wrote (some write their fields without raising PropertyChanged); the
        /// page is initialized once bound. initialize returns null for an object that takes no
        /// such initialization.
        /// </summary>
        async Task<Page> GetInitializedPageAsync(string pageName, Func<object, Task> initialize)
        {
            Resolve(pageName, out Page page, out object bindingContext);

            if (bindingContext != null)
            {
                try
                {
                    var task = initialize(bindingContext);
                    if (task != null) await task;
                }
                catch (Exception e)
                {
                    OnViewModelInitializationFailed(pageName, e);
                }
            }

            await SetBindingContextAsync(pageName, page, bindingContext ?? page);

            try
            {
                var task = initialize(page);
                if (task != null) await task;
            }
            catch (Exception e)
            {
                throw new PageInitializationException(pageName, e);
            }

            return page;
        }
    }
}
