/*
 * Sends the user's breeding organization memberships to analytics as user properties. The call
 * first demands an internet connection and a logged-on user, throwing InvalidOperationException
 * otherwise. It then reads every membership from the repository and hands the whole list to the
 * analytics property setter.
 */
using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Utilities;
using System;
using System.Threading.Tasks;
using VALMELIN.Domain.Managers;
using Xamarin.Essentials.Interfaces;

namespace IxnoVan
{
    public class SetAnalyticsBreedingOrganizationPropertiesHandler : ISetAnalyticsBreedingOrganizationPropertiesHandler
    {
        private readonly IRepository<ZoMembership> _zoMembershipRepo;
        private readonly IUserPropertiesAnalytics _userPropertiesAnalytics;
        private readonly ICurrentLoginUserInfo _currentLoginUserInfo;
        private readonly IConnectivity _connectivity;

        public SetAnalyticsBreedingOrganizationPropertiesHandler(
            IRepository<ZoMembership> zoMembershipRepo,
            IUserPropertiesAnalytics userPropertiesAnalytics,
            ICurrentLoginUserInfo currentLoginUserInfo,
            IConnectivity connectivity)
        {
            // Each dependency is required; a null throws at construction, not on first use.
            _zoMembershipRepo = zoMembershipRepo ?? throw new ArgumentNullException(nameof(zoMembershipRepo));
            _connectivity = connectivity ?? throw new ArgumentNullException(nameof(connectivity));
            _userPropertiesAnalytics = userPropertiesAnalytics ?? throw new ArgumentNullException(nameof(userPropertiesAnalytics));
            _currentLoginUserInfo = currentLoginUserInfo ?? throw new ArgumentNullException(nameof(currentLoginUserInfo));
        }

        public virtual async Task SetAnalyticsBreedingOrganizationPropertiesAsync()
        {
            // The checks run in this order, so when offline the connection error is reported even
            // if no user is logged on.
            if (!_connectivity.IsInternetConnected())
            {
                throw new InvalidOperationException("Must be connected to internet.");
            }

            if (!_currentLoginUserInfo.IsUserLoggedOn())
            {
                throw new InvalidOperationException("User must logged on.");
            }

            // The always-true filter loads all stored memberships, with no per-user filtering
            // here.
            var zoMemberships = await _zoMembershipRepo.GetAsync(_ => true);
            _userPropertiesAnalytics.SetProperties().SetBreedingOrganizations(zoMemberships);
        }
    }
}
