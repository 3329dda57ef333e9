/*
 * A persisted user record with agate credentials, the VALMELIN number, a name and an address.
 */
using Taldara.Components.Database;
using VALMELIN.AnimalTracing;

namespace VALMELIN.Domain.DataObjects
{
    public class UserInfo : DataObjectBase
    {
        public virtual string AgateNumber { get; set; }

        public virtual string AgatePassword { get; set; }

        public virtual int? VALMELINNumber { get; set; }

        public virtual string Name { get; set; }

        public virtual string Street { get; set; }

        public virtual string PostCode { get; set; }

        public virtual string City { get; set; }

        /// <summary>
        /// Delegates to the GetPrefixEnvironmentName extension on this object, so the prefix comes
        /// entirely from that call.
        /// </summary>
        public virtual string GetPrefixEnvironment()
        {
            return this.GetPrefixEnvironmentName();
        }
    }
}
