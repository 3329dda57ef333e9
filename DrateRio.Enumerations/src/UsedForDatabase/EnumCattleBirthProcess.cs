using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace DrateRio.Enumerations.UsedForDatabase
{
    /// <summary>
    /// Enum to describe the way the cattle was born
    /// </summary>
    [DataContract(Namespace = "TVKplus.DataObject.Enumeration")]
    public enum EnumCattleBirthProcess
    {
        /// <summary>
        /// The birth was without help
        /// </summary>
        [EnumMember]
        [Display(Name = "EnumCattleBirthProcess_WithoutHelp", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        WithoutHelp = 1,

        /// <summary>
        /// The birth was with little help
        /// </summary>
        [EnumMember]
        [Display(Name = "EnumCattleBirthProcess_LittleHelp", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        LittleHelp = 2,

        /// <summary>
        /// The birth was difficult for the mother
        /// </summary>
        [EnumMember]
        [Display(Name = "EnumCattleBirthProcess_Difficult", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        Difficult = 3,

        /// <summary>
        /// The birth was by caesarean section
        /// </summary>
        [EnumMember]
        [Display(Name = "EnumCattleBirthProcess_CaesareanSection", ResourceType = typeof(ResourceFiles.LocalizationForEnumerations))]
        CaesareanSection = 4
    }
}
