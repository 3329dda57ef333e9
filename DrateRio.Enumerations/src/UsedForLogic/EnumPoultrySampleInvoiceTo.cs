/*
 * Lists who a poultry sample is invoiced to, as int values 0 to 5. All members except the last
 * take localized display names from the resource class, and every member serializes by its member
 * name because EnumMember sets no explicit value.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForLogic
{
    public enum EnumPoultrySampleInvoiceTo
    {
        /// <summary>
        /// Undefined is value 0, so an unset field lands here, and unlike a blank placeholder it
        /// has its own localized text.
        /// </summary>
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySampleInvoiceTo_Undefined))]
        [EnumMember]
        Undefined = 0,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySampleInvoiceTo_Farmer))]
        [EnumMember]
        Farmer = 1,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySampleInvoiceTo_Veterinary))]
        [EnumMember]
        Veterinary = 2,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySampleInvoiceTo_MastOrganisation))]
        [EnumMember]
        MastOrganisation = 3,
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = nameof(ResourceFiles.LocalizationForEnumerations.EnumPoultrySampleInvoiceTo_OtherOrganisation))]
        [EnumMember]
        OtherOrganisation = 4,
        /// <summary>
        /// UserInput carries no Display attribute, unlike every other member, so it has no
        /// localized name in the resource class.
        /// </summary>
        [EnumMember]
        UserInput = 5,
    }
}
