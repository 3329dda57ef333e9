namespace IxnoVan.Domain.DataObjects
{
    /// <summary>
    /// SeldaDex state of a user; null for the enabled flag means not yet known.
    /// </summary>
    public interface IIpsSuisseProfile
    {
        bool? IsIpsSuisseFunctionalityEnabled { get; set; }

        bool IsMembershipActivated { get; set; }

        string LabelBaseToken { get; set; }

        int? LabelBaseProfileKey { get; set; }

        string AgateNumber { get; set; }

        int? ValmelinNumber { get; set; }
    }
}
