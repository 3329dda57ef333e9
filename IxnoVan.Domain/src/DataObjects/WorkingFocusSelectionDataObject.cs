using Taldara.Components.Database;
using IxnoVan.Domain.Enums;
using VALMELIN.AnimalTracing;
using Genus = IxnoVan.Domain.Enums.Genus;

namespace IxnoVan.Domain.DataObjects
{
    /// <summary>
    /// Stored form of a working focus selection; ValmelinNumber is not nullable here, unlike in
    /// WorkingFocusSelection.
    /// </summary>
    public class WorkingFocusSelectionDataObject : DataObjectBase
    {
        public virtual string AgateNumber { get; set; }

        public virtual int ValmelinNumber { get; set; }

        public virtual WorkingFocusType WorkingFocusType { get; set; }

        public virtual string WorkingFocusDescription { get; set; }

        public virtual Genus GenusType { get; set; }

    }
}
