/*
 * Describes a bull seed: ear tag, name, code, seed id, a sexing text and an optional SexingMethod
 * value. The text and the enum are separate properties, and nothing keeps them in agreement.
 */
using IxnoVan.Domain.Enums;
namespace IxnoVan.Domain.DataObjects
{
    public class SeedInfo : ISeedInfo
    {
        public virtual string EarTagNumber
        {
            get;
            set;
        }

        public virtual string Name
        {
            get;
            set;
        }

        public virtual string Code
        {
            get;
            set;
        }

        public virtual long BullSeedId
        {
            get;
            set;
        }

        public virtual string Sexing
        {
            get;
            set;
        }

        public virtual SexingMethod? SexingMethod
        {
            get;
            set;
        }
    }
}
