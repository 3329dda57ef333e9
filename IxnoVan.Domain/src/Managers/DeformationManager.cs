/*
 * Subclasses the base DeformationManager without adding anything, and passes the notifier and
 * provider straight to the base constructor.
 */
using CATDeformationManager = VALMELIN.Domain.Managers.DeformationManager;
using CATDeformationProvider = VALMELIN.Domain.Managers.IDeformationProvider;
using CATDeformationNotifier = VALMELIN.Domain.Managers.IDeformationNotifier;

namespace IxnoVan.Domain.Managers
{
    public class DeformationManager : CATDeformationManager
    {
        public DeformationManager(CATDeformationNotifier notifier, CATDeformationProvider provider)
            : base(notifier, provider)
        {
        }
    }
}
