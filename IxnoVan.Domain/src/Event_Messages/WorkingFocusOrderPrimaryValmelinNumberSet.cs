namespace IxnoVan.Domain.Event_Messages
{
    using Enums;
    using Interfaces;
    using WFType = VALMELIN.AnimalTracing.WorkingFocusType;
    /// <summary>
    /// Unset values become sentinels: VALMELIN number -1, working focus type -1 and an undefined genus,
    /// so subscribers check for these instead of null.
    /// </summary>
    public class WorkingFocusOrderPrimaryValmelinNumberSet
    {
        public WorkingFocusOrderPrimaryValmelinNumberSet()
        {
            this.ValmelinNumber = -1;
            this.WorkingFocusType = (WFType)(-1);
            this.GenusType = Genus.Undefiniert;
        }
        public WorkingFocusOrderPrimaryValmelinNumberSet(WorkingFocusOrderPrimaryValmelinNumberParamSetting paramSettings)
        {
            // A null field in paramSettings becomes the same sentinel the parameterless
            // constructor uses; paramSettings itself must not be null.
            this.ValmelinNumber = paramSettings.ValmelinNumber ?? -1;
            this.WorkingFocusType = paramSettings.WorkingFocusType ?? (WFType)(-1);
            this.GenusType = paramSettings.Genus ?? Genus.Undefiniert;
        }

        public int ValmelinNumber { get; }

        public WFType WorkingFocusType { get; }

        public Genus GenusType { get; }
    }
}
