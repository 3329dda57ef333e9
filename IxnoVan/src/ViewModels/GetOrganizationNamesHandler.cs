/*
 * Asks the logos manager for the organisation names and joins them with a comma and a space, so
 * the names A and B give "A, B".
 */
using System;
using System.Threading.Tasks;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.ViewModels
{
    /// <summary>Joins the organisation names of the stored ZO memberships into one display string.</summary>
    public class GetOrganizationNamesHandler : IGetOrganizationNamesHandler
    {
        private readonly IZoMembershipLogosManager _zoMembershipLogosManager;

        public GetOrganizationNamesHandler(IZoMembershipLogosManager zoMembershipLogosManager)
        {
            _zoMembershipLogosManager = zoMembershipLogosManager ?? throw new ArgumentNullException(nameof(zoMembershipLogosManager));
        }

        /// <summary>
        /// An empty name list gives an empty string.
        /// </summary>
        public virtual async Task<string> GetConcatenatedNamesAsync() =>
            string.Join(", ", await _zoMembershipLogosManager.GetOrganizationNamesAsync());
    }
}
