/*
 * Adds one special case to the delegating navigator: opening the user info page with no current
 * user replaces the whole root instead of navigating within it.
 */
using Taldara.Components.XamarinForms.Navigation;
using System;
using System.Threading.Tasks;
using VALMELIN.Domain.Managers;
using Xamarin.Forms;

namespace IxnoVan
{
    public class DelegatingNavigatorExt : DelegatingNavigator
    {
        private readonly IUserInfoManager _userInfoManager;

        public DelegatingNavigatorExt(IPageFactory pageFactory, IUserInfoManager userInfoManager) : base(pageFactory)
        {
            _userInfoManager = userInfoManager ?? throw new ArgumentNullException(nameof(userInfoManager));
        }

        protected override async Task<bool> HandleSpecificPageAsync(string pageName)
        {
            if (pageName == "Page-UserInfo" && _userInfoManager.CurrentUser == null)
            {
                // Resetting the root works even before any navigator exists, which plain GoToAsync
                // would reject.
                await ResetRootAsync(pageName);
                return true;
            }

            return false;
        }
    }
}
