using Taldara.Components.Database;

namespace IxnoVan.Domain.DataObjects
{
    /// <summary>
    /// Stored mobile number; ValmelinNumber is a string here though other classes use int.
    /// </summary>
    public class MobileContact : DataObjectBase
    {
        public virtual string Number { get; set; }

        public virtual string ValmelinNumber { get; set; }
    }
}
