/*
 * Lists the two kinds of Valmelin number assignment error as int values 1 and 2. Each kind is
 * serialized by member name under the stated data contract and shown through a localization key
 * built from the type and member names.
 */
using DrateRio.Enumerations.Extension;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// Used for database and service interface
    /// </summary>
    [DataContract(Name = "EnumValmelinNumberAssignmentErrorType", Namespace = "http://www.livestock-registry.example/enumerations")]
    public enum EnumValmelinNumberAssignmentErrorType : int
    {
        /// <summary>
        /// Numbering starts at 1, which leaves 0, the default of an unset field, without a member.
        /// </summary>
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumValmelinNumberAssignmentErrorType_NewHusbandryWithAgisSuppliedValmelinNumber")]
        NewHusbandryWithAgisSuppliedValmelinNumber = 1,
        [EnumMember]
        [Display(ResourceType = typeof(ResourceFiles.LocalizationForEnumerations), Name = "EnumValmelinNumberAssignmentErrorType_AgisSuppliedValmelinNumberDiffersFromActualValmelinNumber")]
        AgisSuppliedValmelinNumberDiffersFromActualValmelinNumber = 2,
    }
}
