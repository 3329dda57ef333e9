/*
 * User-property analytics on Android that reads connectivity, the current user and the server
 * environment from the shared app context. Each setter returns the same instance so calls can be
 * chained, for example SetProperties().SetBreedingOrganizations(list). Both
 * SetBreedingOrganizations overloads stop at once when the device is offline or the input is
 * empty. GetEnvironment collapses the server environments into two labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Taldara.Components.ApplicationDeployment;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Utilities;
using VALMELIN.Domain;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.Droid.Analytics
{
    public class UserPropertiesAnalytics: IUserPropertiesAnalytics
    {
        private readonly IApplicationDetails _applicationDetails;
        private readonly IAppContext _appContext;

        public UserPropertiesAnalytics(IApplicationDetails applicationDetails, Activity activity, IAppContext appContext)
        {
            _applicationDetails = applicationDetails;
            _appContext = appContext;
        }

        /// <summary>
        /// Throws a plain Exception instead of returning null, so any caller reading User must run
        /// only after a current user has been set.
        /// </summary>
        protected virtual UserInfo User => _appContext.CurrentUser ?? throw new Exception("Current user not set.");

        public virtual IUserPropertiesAnalytics SetProperties()
        {
            var isInternetConnected = _appContext.IsInternetConnected;
            return this;
        }

        public virtual IUserPropertiesAnalytics SetBreedingOrganizations(IEnumerable<string> breedingOrgs)
        {
            // Offline comes first, so an offline call never enumerates the input sequence.
            if (!_appContext.IsInternetConnected)
                return this;

            // Reuses the array when the caller passed one; any other sequence is copied once so
            // the checks below do not enumerate it again.
            var breedingOrganizations = breedingOrgs as string[] ?? breedingOrgs.ToArray();
            if (!breedingOrganizations.Any()) return this;

            // Each entry is tested for null or empty by index; Count() and ElementAt on an array
            // resolve to direct length and index access.
            for (int i = 0; i < breedingOrganizations.Count(); i++)
            {
               bool b = string.IsNullOrEmpty(breedingOrganizations.ElementAt(i));
            }
            return this;
        }

        public virtual IUserPropertiesAnalytics SetBreedingOrganizations(IEnumerable<ZoMembership> enumerableZoMembership)
        {
            if (!_appContext.IsInternetConnected)
                return this;

            var breedingOrganizations = enumerableZoMembership as IList<ZoMembership> ?? enumerableZoMembership.ToList();
            if (!breedingOrganizations.Any()) return this;

            // The loop bound is the highest MembershipId, not the number of memberships: ids 3 and
            // 7 give seven passes (1 to 7). If every id is zero or negative, the loop never runs.
            var maxNumberOfOrgs = breedingOrganizations.Max(org => org.MembershipId);
            for (int orgNumber = 1; orgNumber <= maxNumberOfOrgs; orgNumber++)
            {
            }

            return this;
        }

        /// <summary>
        /// TEST and QS both report "Test"; every other value, including any environment added
        /// later, reports "Prod".
        /// </summary>
        protected virtual string GetEnvironment() =>
            _appContext.Environment switch
            {
                ServerEnvironment.TEST => "Test",
                ServerEnvironment.QS => "Test",
                _ => "Prod"
            };
    }
}
