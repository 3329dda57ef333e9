using Taldara.Components.Database;
using VALMELIN.Domain.Enums;

namespace IxnoVan.Domain.DataObjects
{
    /// <summary>
    /// One stored genus for a working focus, keyed by Agate and VALMELIN number.
    /// </summary>
    public class WorkingFocusSelectionGeneraDataObject : DataObjectBase
    {
        public virtual string AgateNumber { get; set; }

        public virtual int ValmelinNumber { get; set; }

        public virtual GenusType Genera { get; set; }
    }
}
