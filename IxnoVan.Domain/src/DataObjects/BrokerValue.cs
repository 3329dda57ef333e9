namespace IxnoVan.Domain.DataObjects
{
    /// <summary>
    /// Broker international data transfer object, for example broker organ system code
    /// </summary>
    public class BrokerValue
    {
        /// <summary>
        /// Numeric code paired with its display text, for example an organ system code.
        /// </summary>
        public virtual int Code { get; set; }
        public virtual string Description { get; set; }

        public BrokerValue()
        {
        }
    }
}
