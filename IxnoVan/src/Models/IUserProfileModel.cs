/*
 * Holds profile state as settable properties: identity and address text, holding numbers, and
 * flags for guest use, the IpsSuisse function and use of a secondary number. A change event is
 * declared beside IsMobileNumberValid.
 */
using System;

namespace IxnoVan.Models
{
    /// <summary>The user, holding and settings shown and edited on the user profile.</summary>
    public interface IUserProfileModel
    {
        event EventHandler OnMobileNumberValidityChanged;

        string AgateNumber { get; set; }
        string ValmelinNumber { get; set; }
        string Name { get; set; }
        string Street { get; set; }
        string PostCode { get; set; }
        string City { get; set; }
        string MobileNumber { get; set; }
        string PrimaryValmelinNumber { get; set; }
        bool IsMobileNumberValid { get; set; }
        bool IsCurrentUserGuest { get; set; }
        bool IsIpsSuisseFunctionActivated { get; set; }
        /// <summary>
        /// Nullable, so besides true and false it can also hold no value.
        /// </summary>
        bool? IsMembershipActivated { get; set; }
        bool IsIpsSuisseFunctionalityAvailable { get; set; }
        bool IsUsingSecondaryValmelinNumber { get; set; }
        string AnimalHusbandryDescription { get; set; }
    }
}
