/*
 * Exception that carries an AdRuleEnum value; both constructors start it at AdRuleEnum.Ok, so a
 * caller must set AdvertisementRuleEnum to report another rule.
 */
using System;

namespace IxnoVan.Domain
{
    public class AdvertisementException : Exception
    {
        public AdvertisementException()
        {
            AdvertisementRuleEnum = AdRuleEnum.Ok;
        }

        public AdvertisementException(string message, Exception ex) : base(message, ex)
        {
            AdvertisementRuleEnum = AdRuleEnum.Ok;
        }

        public AdRuleEnum AdvertisementRuleEnum { get; set; }
    }
}
