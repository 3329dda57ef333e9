/*
 * Lists the distribution channels, each with a display name looked up from the enumeration
 * resource class.
 */
using System.ComponentModel.DataAnnotations;
using DrateRio.Enumerations.Extension;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase
{
    public enum EnumChannelOfDistibution
    {
        /// <summary>
        /// With no explicit values, PrivateBuyer is 0 and IntermediaryTrade is 1, so reordering the
        /// members changes their numbers.
        /// </summary>
        [Display(Name = nameof(LocalizationForEnumerations.EnumChannelOfDistibution_PrivateBuyer), ResourceType = typeof(LocalizationForEnumerations))]        
        PrivateBuyer,
        [Display(Name = nameof(LocalizationForEnumerations.EnumChannelOfDistibution_IntermediaryTrade), ResourceType = typeof(LocalizationForEnumerations))]        
        IntermediaryTrade                               
    }
}
