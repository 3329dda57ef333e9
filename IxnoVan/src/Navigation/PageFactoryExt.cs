/*
 * Builds pages through the Autofac-based base factory, then runs optional asynchronous
 * initialization on the page and its binding context. GetPageAsync resolves a page and binds it
 * either to the resolved context or to the page itself. Initialization is a separate step: the
 * InitializePageAsync overloads, with or without parameters, initialize the page before its view
 * model. A failure in the page's own initialization is rethrown wrapped in
 * PageInitializationException, while a failure in the view model goes to
 * OnViewModelInitializationFailed.
 */
using System;
using System.Threading.Tasks;

using Autofac;

using Taldara.Components;
using Taldara.Components.XamarinForms.Exceptions;
using Taldara.Components.XamarinForms.ViewModel;
using Taldara.Components.XamarinForms.Navigation;

using Xamarin.Forms;

namespace IxnoVan.Navigation
{
    public class PageFactoryExt : AutofacPageFactory, IPageFactoryExt
    {
        private readonly ILifetimeScope _lifetimeScope;

        public PageFactoryExt(ILifetimeScope lifetimeScope)
                : base(lifetimeScope)
        {
            _lifetimeScope = lifetimeScope;
        }

        public virtual async Task<Page> GetPageAsync(string pageName)
        {
            // Resolve comes from the base factory and yields the page plus an optional binding
            // context; when no context is resolved, the page becomes its own binding context.
            Resolve(pageName, out Page page, out object bindingContext);
            if (bindingContext != null)
                await SetBindingContextAsync(pageName, page, bindingContext);
            else
                await SetBindingContextAsync(pageName, page, page);

            return page;
        }

        protected override async Task SetBindingContextAsync(string pageName, Page page, object bindingContext)
        {
            try
            {
                // Writes the exception to the console and rethrows it with a bare throw, so
                // callers still see the original exception with its stack trace.
                await base.SetBindingContextAsync(pageName, page, bindingContext);
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
        }

        public virtual async Task InitializePageAsync(Page page)
        {
            // A null page is ignored silently rather than throwing.
            if (page == null)
                return;
            try
            {
                // Pages without IInitializableAsync are skipped; the page runs before its view
                // model, so if this throws, the view model step is never reached.
                if (page is IInitializableAsync initializablePage)
                    await initializablePage.InitializeAsync();
            }
            catch (Exception e)
            {
                throw new PageInitializationException(nameof(Page), e);
            }
            try
            {
                // Only a binding context that derives from ViewModelBase and also implements
                // IInitializableAsync is initialized; any other context, including a page bound to
                // itself, is skipped here.
                if (page.BindingContext is ViewModelBase viewModelBase)
                {
                    if (viewModelBase is IInitializableAsync viewModelDataLoader)
                        await viewModelDataLoader.InitializeAsync();
                }
            }
            catch (Exception e)
            {
                // View model failures go to the base handler instead of propagating; the name
                // passed is nameof(page), the literal text "page", not the page's own name.
                OnViewModelInitializationFailed(nameof(page), e);
            }
        }

        public virtual async Task InitializePageAsync<TParam>(Page page, params TParam[] param)
        {
            // The argument check comes before the null-page check, so a null page with an empty
            // argument list still throws ArgumentException.
            if (param == null || param.Length < 1)
                throw new ArgumentException($"Arguments should not be empty for page {nameof(page)}.");
            if (page == null)
                return;
            try
            {
                // Matches only pages implementing IInitializableAsync<TParam> for the same TParam;
                // a page expecting another parameter type is skipped without error.
                if (page is IInitializableAsync<TParam> initializablePage)
                    await initializablePage.InitializeAsync(param);
            }
            catch (Exception e)
            {
                throw new PageInitializationException(nameof(Page), e);
            }
            try
            {
                if (page.BindingContext is ViewModelBase viewModelBase)
                {
                    if (viewModelBase is IInitializableAsync<TParam> viewModelDataLoader)
                        await viewModelDataLoader.InitializeAsync(param);
                }
            }
            catch (Exception e)
            {
                OnViewModelInitializationFailed(nameof(page), e);
            }
        }
    }
}
