/*
 * Hosts tabs and sends named navigation to whichever tab is current when that tab is a
 * NavigationPage. Pages come from the injected page factory by name. NavigateAsync pushes each
 * page onto the current tab's stack. When asked to wait, it runs the page's or view model's task
 * handler and then pops back past the target page. InitializeAsync loads the tabs once from the
 * overridable LoadPagesAsync, and each NavigationPage tab's Popped handler cancels the popped
 * page's task and disposes the page and its view model.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace Taldara.Components.XamarinForms.Navigation
{
    public class TabbedMainPage : TabbedPage, INamedNavigation, IInitializableAsync
    {
        private IPageFactory _pageFactory = null;
        private NavigationPage _currentNavigationPage = null;

        /// <summary>
        /// Set only after the tabs are added; while it is true, InitializeAsync returns at once
        /// without adding tabs again.
        /// </summary>
        public bool _isInitialized = false;

        protected NavigationPage CurrentNavigationPage { get { return _currentNavigationPage; } }

        public TabbedMainPage(IPageFactory pageFactory)
        {
            if (pageFactory == null) { throw new ArgumentNullException(nameof(pageFactory)); }

            _pageFactory = pageFactory;

            // A tab that is not a NavigationPage leaves the field null, so pushes and GoBackAsync
            // do nothing on that tab.
            CurrentPageChanged += (e, o) =>
            {
                _currentNavigationPage = CurrentPage as NavigationPage;
            };
        }

        public virtual async Task InitializeAsync()
        {
            if (_isInitialized) { return; }

            var pages = await LoadPagesAsync();

            // A null or empty result adds no tabs, yet the page is still marked initialized.
            if (pages != null && pages.Count() > 0)
            {
                foreach (var page in pages)
                {
                    if (page is NavigationPage navigationPage)
                    {
                        // Only NavigationPage tabs are subscribed, so pages popped from other tabs
                        // are neither cancelled nor disposed here.
                        navigationPage.Popped += OnPagePopped;
                    }

                    this.Children.Add(page);
                }
            }

            _isInitialized = true;
        }

        /// <summary>
        /// The base class supplies no tabs; subclasses override this to provide them.
        /// </summary>
        protected virtual async Task<IEnumerable<Page>> LoadPagesAsync() { return null; }

        protected virtual void OnPagePopped(object sender, NavigationEventArgs e)
        {
            // e.Page is the popped page

            // Notify the page and corresponding view model of pagure
            var page = e.Page;
            var viewModel = e.Page.BindingContext;

            // The view model is checked before the page, so a handling view model wins when both
            // implement the interface.
            if ((viewModel as ITaskHandlerAsync ?? page as ITaskHandlerAsync) is ITaskHandlerAsync taskHandler)
            {
                // Cancelling comes before disposal, so a caller waiting in NavigateAsync sees the
                // cancellation and returns without popping again.
                taskHandler.CancelTask();
            }

            if (viewModel is IDisposable d) { d.Dispose(); }
            if (page is IDisposable d2) { d2.Dispose(); }
        }

        /// <summary>
        /// Refreshes the field before base.OnCurrentPageChanged runs.
        /// </summary>
        protected override void OnCurrentPageChanged()
        {
            _currentNavigationPage = CurrentPage as NavigationPage;

            base.OnCurrentPageChanged();
        }

        public virtual async Task ResetRootAsync(string pageName)
        {
            var app = Xamarin.Forms.Application.Current;

            // Without a running application there is no MainPage to replace.
            if (app == null) { throw new InvalidOperationException("There is no valid instance of " + typeof(Application).FullName + "."); }

            Page page = await _pageFactory.GetAsync(pageName);

            // The old root is replaced, not disposed here.
            app.MainPage = page;
        }

        public virtual async Task GoToAsync(string pageName)
        {
            Page page = await _pageFactory.GetAsync(pageName);

            await NavigateAsync(pageName, page, false);
        }

        public virtual async Task GoToAsync<TParam>(string pageName, params TParam[] param)
        {
            Page page = await _pageFactory.GetAsync<TParam>(pageName, param);

            await NavigateAsync(pageName, page, false);
        }

        public virtual async Task GoWaitAsync(string pageName)
        {
            Page page = await _pageFactory.GetAsync(pageName);

            await NavigateAsync(pageName, page, true);
        }

        public virtual async Task GoWaitAsync<TParam>(string pageName, params TParam[] param)
        {
            Page page = await _pageFactory.GetAsync<TParam>(pageName, param);

            await NavigateAsync(pageName, page, true);
        }

        /// <summary>
        /// With waitReturn false, the page is only pushed and control returns at once.
        /// </summary>
        protected virtual async Task NavigateAsync(string pageName, Page targetPage, bool waitReturn = false)
        {
            if (targetPage == null) { throw new ArgumentNullException(nameof(targetPage)); }

            // When no navigation page is current, nothing is pushed, but a waited call still runs
            // the page's task.
            if (CurrentNavigationPage != null)
            {
                await CurrentNavigationPage.PushAsync(targetPage);
            }

            if (waitReturn)
            {
                // The view model of the page must be an ITaskHandleAsync.
                if ((targetPage.BindingContext as ITaskHandlerAsync ?? targetPage as ITaskHandlerAsync) is ITaskHandlerAsync taskHandler)
                {
                    // The task normally ends when the page reports a result; a pop through
                    // OnPagePopped cancels it instead, and the page is then already gone.
                    try
                    {
                        await taskHandler.DoTaskAsync();
                    }
                    catch (TaskCanceledException)
                    {
                        // Task has been cancelled, ignore
                        return;
                    }
                }
                else
                {
                    throw new InvalidOperationException("The page and view model for " + pageName + " does not implement " + typeof(ITaskHandlerAsync).FullName + ".");
                }

                // Check if the page in still in the navigation
                if (targetPage.Navigation.NavigationStack.Where(page => page == targetPage).FirstOrDefault() == null)
                {
                    // The page was removed some other way than by its own pop, so there is nothing
                    // left to unwind.
                    throw new Exception("Page with name " + pageName + " was not found in the navigation stack.");
                }

                // Remove pages on stack until the page is at the top.
                Page pageAtTop = targetPage.Navigation.NavigationStack.LastOrDefault();

                // Pages pushed above the target are popped without animation. For example, a stack
                // of root, target, A, B loses B and then A, and the target is then popped with
                // animation.
                while (targetPage != pageAtTop)
                {
                    await targetPage.Navigation.PopAsync(false);
                    pageAtTop = targetPage.Navigation.NavigationStack.LastOrDefault();
                }

                // Pop the page at the top.
                await targetPage.Navigation.PopAsync(true);
            }
           }

        public virtual async Task GoBackAsync()
        {
            if (CurrentNavigationPage != null)
            {
                await CurrentNavigationPage.PopAsync();
            }
        }
    }
}
