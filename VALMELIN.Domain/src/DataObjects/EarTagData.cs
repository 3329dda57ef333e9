/*
 * Wraps a single ear tag number.
 */
namespace VALMELIN.Domain.DataObjects
{
    public class EarTagData
    {
        public virtual string EarTagNumber { get; set; }
    }
}
