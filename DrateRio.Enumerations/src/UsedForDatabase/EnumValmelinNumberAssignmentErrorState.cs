/*
 * Lists the two handling states of a Valmelin number assignment error as int values 1 and 2. Each
 * state is serialized by member name under the stated data contract and given a localized display
 * name.
 */
using DrateRio.Enumerations.Extension;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// Used for database and service interface
    /// </summary>
    [DataContract(Name = "EnumValmelinNumberAssignmentErrorState", Namespace = "http://www.livestock-registry.example/enumerations")]
    public enum EnumValmelinNumberAssignmentErrorState : int
    {
        /// <summary>
        /// New is 1, so an unset field of this type, which holds 0, matches neither member.
        /// </summary>
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumValmelinNumberAssignmentErrorState_New")]
        New = 1,

        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumValmelinNumberAssignmentErrorState_Ignore")]
        Ignore = 2,
    }
}
