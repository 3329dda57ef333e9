/*
 * Wraps one optional integer profile key behind ILabelBaseProfile.
 */
using IxnoVan.Common;
namespace IxnoVan.Domain.DataObjects
{
    public class LabelBaseProfile : ILabelBaseProfile
    {
        public virtual int? ProfileKey { get; set; }
    }
}
