/*
 * Pairs an integer program code with its description text.
 */
namespace IxnoVan.Domain.DataObjects
{
    public class TradeMarkProgramValue
    {
        public virtual int Code
        {
            get;
            set;
        }

        public virtual string Description
        {
            get;
            set;
        }
    }
}
