/*
 * Routes named page navigation to whatever root page the app currently shows, provided that page
 * can navigate by name. ResetRootAsync builds a page from the factory and makes it the app's main
 * page. If that page supports named navigation, it becomes the navigator, and the old root is
 * disposed if it can be. GoToAsync first lets subclasses intercept the page name. GoToAsync and
 * GoBackAsync then require a navigator, so ResetRootAsync must run first.
 */
using Taldara.Components.XamarinForms.Navigation;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace IxnoVan
{
    public class DelegatingNavigator : INamedNavigation
    {
        private readonly IPageFactory _pageFactory;
        private INamedNavigation _pageNavigator;

        public DelegatingNavigator(IPageFactory pageFactory)
        {
            _pageFactory = pageFactory ?? throw new ArgumentNullException(nameof(pageFactory));
        }

        public virtual async Task ResetRootAsync(string pageName)
        {
            var app = Application.Current ?? throw new InvalidOperationException("There is no valid instance of Application.");

            var previousRoot = app.MainPage;
            var page = await _pageFactory.GetAsync(pageName);
            // A root page without named navigation leaves the navigator null, so later GoTo and
            // GoBack calls throw until another reset.
            _pageNavigator = page as INamedNavigation;
            app.MainPage = page;
            if (previousRoot is IDisposable d)
            {
                d.Dispose();
            }
        }

        public virtual async Task GoToAsync(string pageName)
        {
            if (await HandleSpecificPageAsync(pageName))
            {
                return;
            }

            CheckIfCanNavigate();
            await _pageNavigator.GoToAsync(pageName);
        }

        public virtual async Task GoToAsync<TParam>(string pageName, params TParam[] param)
        {
            if (await HandleSpecificPageAsync(pageName))
            {
                return;
            }

            CheckIfCanNavigate();
            await _pageNavigator.GoToAsync(pageName, param);
        }

        /// <summary>
        /// Unlike GoToAsync, this passes straight to the current navigator, without the subclass
        /// hook or the navigator check.
        /// </summary>
        public virtual async Task GoWaitAsync(string pageName)
        {
            await _pageNavigator.GoWaitAsync(pageName);
        }

        public virtual async Task GoWaitAsync<TParam>(string pageName, params TParam[] param)
        {
            await _pageNavigator.GoWaitAsync(pageName, param);
        }

        protected virtual void CheckIfCanNavigate()
        {
            if (_pageNavigator == null)
            {
                throw new NotSupportedException($"Page navigation is not supported by {nameof(DelegatingNavigator)} by itself.");
            }
        }

        /// <summary>
        /// Returning false sends every page name on to the current navigator; a subclass returns
        /// true once it has handled the name itself.
        /// </summary>
        protected virtual async Task<bool> HandleSpecificPageAsync(string pageName)
        {
            return false;
        }

        public virtual async Task GoBackAsync()
        {
            CheckIfCanNavigate();
            await _pageNavigator.GoBackAsync();
        }
    }
}
