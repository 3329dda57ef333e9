using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using VALMELIN.AnimalTracing;
using Genus = IxnoVan.Domain.Enums.Genus;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Holds the primary VALMELIN number with its role type and genus, as set by SetPrimary.
    /// </summary>
    public class WorkingFocusOrder : IWorkingFocusOrder
    {
        public virtual int? PrimaryValmelinNumber { get; protected set; }
        public virtual WorkingFocusType? WorkingFocusType { get; protected set; }
        public virtual Genus? Genus{ get; protected set; }

        public virtual void SetPrimary(WorkingFocusOrderPrimaryValmelinNumberParamSetting paramSetting)
        {
            this.PrimaryValmelinNumber = paramSetting.ValmelinNumber;
            this.WorkingFocusType = paramSetting.WorkingFocusType;
            this.Genus = paramSetting.Genus;
        }

        /// <summary>
        /// When no primary has been set, PrimaryValmelinNumber is null, so this returns false for every
        /// number.
        /// </summary>
        public virtual bool IsPrimaryValmelinNumber(int valmelinNumber) => valmelinNumber == this.PrimaryValmelinNumber;
    }
}
