/*
 * Builds the app's tabbed main page. Each of four pages comes from the page factory and is wrapped
 * in its own NavigationPage tab with a localized title, icon and automation id. NavigateAsync
 * switches to the tab for certain page names and clears that tab's stack before passing control to
 * the base navigation. The tab dictionary is filled only in LoadPagesAsync, so navigation to those
 * names depends on the pages having been loaded first.
 */
using Taldara.Components.Utilities;
using Taldara.Components.XamarinForms.Navigation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;
using VALMELIN.Navigation;
using Xamarin.Forms;

namespace VALMELIN
{
    public class VALMELINTabbedMainPage : TabbedMainPage
    {
        /// <summary>
        /// Kept for LoadPagesAsync; the same factory is also passed to the base constructor.
        /// </summary>
        IPageFactory _pageFactory;
        IUserInfoManager _userInfoManager;

        public VALMELINTabbedMainPage(
            IPageFactory pageFactory,
            IUserInfoManager userInfoManager) : base(pageFactory)
        {
            if (pageFactory == null) throw new ArgumentNullException(nameof(pageFactory));
            if (userInfoManager == null) throw new ArgumentNullException(nameof(userInfoManager));

            _pageFactory = pageFactory;
            _userInfoManager = userInfoManager;

            BackgroundColor = Color.White;
            AutomationId = "valmelin-mainpage-id";
        }

        /// <summary>
        /// The keys of the tab dictionary, also used as the tabs' automation ids.
        /// </summary>
        protected static class TabNames
        {
            private const string NamePrefix = "Tab-";

            public static readonly string EarTagQuery = $"{NamePrefix}EarTagQuery";
            public static readonly string AnimalList = $"{NamePrefix}AnimalList";
            public static readonly string NotificationTypes = $"{NamePrefix}NotificationTypes";
            public static readonly string MenuNavigation = $"{NamePrefix}MenuNavigation";

            /// <summary>
            /// Runs before any tab name is first used and checks the public static string fields
            /// against the Tab- prefix.
            /// </summary>
            static TabNames() =>
                NamesValidation.ValidatePublicStaticReadOnlyStringFields(typeof(TabNames), NamePrefix);
        }

        /// <summary>
        /// Maps tab names to their navigation pages; NavigateAsync looks tabs up here to select
        /// them.
        /// </summary>
        private Dictionary<string, NavigationPage> _navigationPages;

        /// <summary>
        /// Each page is fetched from the factory in turn, with one await per tab, while the
        /// dictionary is being built.
        /// </summary>
        protected override async Task<IEnumerable<Page>> LoadPagesAsync()
        {
            _navigationPages = new Dictionary<string, NavigationPage>
            {
                {
                    TabNames.EarTagQuery,
                    new NavigationPage(await _pageFactory.GetAsync(PageNames.EarTagQuery))
                    {
                        Title = Localized.titleScan,
                        Icon = (FileImageSource)ImageSource.FromFile("ic_tab_Search_unselected.png"),
                        AutomationId = TabNames.EarTagQuery
                    }
                },
                {
                    TabNames.AnimalList,
                    new NavigationPage(await _pageFactory.GetAsync(PageNames.AnimalList))
                    {
                        Title = Localized.titleAnimalList,
                        Icon = (FileImageSource)ImageSource.FromFile("ic_tab_List_unselected.png"),
                        AutomationId = TabNames.AnimalList
                    }
                },
                {
                    TabNames.NotificationTypes,
                    new NavigationPage(await _pageFactory.GetAsync(PageNames.NotificationTypes))
                    {
                        Title = Localized.titleNotifications,
                        Icon = (FileImageSource) ImageSource.FromFile("ic_tab_Notification_unselected.png"),
                        AutomationId = TabNames.NotificationTypes
                    }
                },
                {
                    TabNames.MenuNavigation,
                    new NavigationPage(await _pageFactory.GetAsync(PageNames.MenuNavigation))
                    {
                        Title = Localized.titleMore,
                        Icon = (FileImageSource)ImageSource.FromFile("ic_tab_More_unselected.png"),
                        AutomationId = TabNames.MenuNavigation
                    }
                }
            };

            // The dictionary values are returned as the tab pages.
            return _navigationPages.Values;
        }

        /// <summary>
        /// Only defers to the base class.
        /// </summary>
        protected override void OnCurrentPageChanged()
        {
            base.OnCurrentPageChanged();
        }

        /// <summary>
        /// For example, BirthNotification selects the notifications tab, pops it to its root
        /// without animation and then lets the base navigation open the target. Names that do not
        /// match any branch go straight to the base.
        /// </summary>
        protected override async Task NavigateAsync(string pageName, Page targetPage, bool waitReturn = false)
        {
            if (pageName == PageNames.AnimalList)
            {
                CurrentPage = _navigationPages[TabNames.AnimalList];
                // Popping without animation clears pages pushed earlier on this tab, so the base
                // navigation starts from the tab's root page.
                await CurrentNavigationPage.PopToRootAsync(false);
            }
            else if (pageName == PageNames.EarTagQuery)
            {
                CurrentPage = _navigationPages[TabNames.EarTagQuery];
                await CurrentNavigationPage.PopToRootAsync(false);
            }
            else if (pageName == PageNames.ArrivalNotification || pageName == PageNames.EarTagLossNotification || pageName == PageNames.LeavingNotification || pageName == PageNames.BirthNotification)
            {
                CurrentPage = _navigationPages[TabNames.NotificationTypes];
                await CurrentNavigationPage.PopToRootAsync(false);
            }

            // Runs for every page name, after any tab switch above.
            await base.NavigateAsync(pageName, targetPage, waitReturn);
        }
    }
}
