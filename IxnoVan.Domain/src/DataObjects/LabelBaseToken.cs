/*
 * Carries a token string with an IsError flag; the constructor sets neither.
 */
using IxnoVan.Common;
namespace IxnoVan.Domain.DataObjects
{
    public class LabelBaseToken : ILabelBaseToken
    {
        public LabelBaseToken()
        {
        }

        public virtual string Token { get; set; }

        public virtual bool IsError { get; set; }
    }
}
