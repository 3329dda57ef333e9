/*
 * Passes deformation calls straight through, with no caching or checks of its own: type lists come
 * from the provider and notices go to the notifier.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Lists deformation types through the provider and reports a deformation through the notifier.
    /// </summary>
    public class DeformationManager : IDeformationManager
    {
        private readonly IDeformationNotifier _notifier;
        private readonly IDeformationProvider _provider;

        public DeformationManager(IDeformationNotifier notifier, IDeformationProvider provider)
        {
            _notifier = notifier ?? throw new ArgumentNullException(nameof(notifier));
            _provider = provider ?? throw new ArgumentNullException(nameof(provider));
        }

        public virtual Task<IEnumerable<DeformationType>> GetDeformationTypesAsync()
        {
            return _provider.GetTypesAsync();
        }

        /// <summary>
        /// Returns whatever text the notifier returns; with DeformationNotifier that is the
        /// service's description of the accepted notice.
        /// </summary>
        public virtual Task<string> SubmitNotificationAsync(string eartagNumber, int deformationKey)
        {
            return _notifier.SaveAsync(eartagNumber, deformationKey);
        }
    }
}
