/*
 * Holds the settable fields of an inseminator order: the animal, the estrus date and an optional
 * category, a contact number, the service region, a voice message encoded as Base64 text, and the
 * registration point name.
 */
using System;
using IxnoVan.Domain.Enums;

namespace IxnoVan.Domain.Interfaces
{
    public interface IInseminatorOrdering : ISelectedBullArticleId
    {
        string EarTagNumber { get; set; }

        DateTime EstrusDate { get; set; }

        InseminatorOrderingEstrusCategory? EstrusCategory { get; set; }

        string MobileNumber { get; set; }

        IInseminatorServiceRegion InseminatorServiceRegion { get; set; }

        string Base64EncodedVoiceMessage { get; set; }

        string RegistrationPointName { get; set; }
    }
}
