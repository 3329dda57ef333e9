/*
 * A persisted key/value string pair built on DataObjectBase.
 */
using Taldara.Components.Database;

namespace VALMELIN.Domain.DataObjects
{
    public class Metadata : DataObjectBase
    {
        public virtual string Key { get; set; }

        public virtual string Value { get; set; }
    }
}
