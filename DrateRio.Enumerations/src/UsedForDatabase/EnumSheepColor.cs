/*
 * Lists sheep coat colours as a byte-backed enum, each member paired with a localized display name
 * and an ExternalKey equal to its own value.
 */
namespace DrateRio.Enumerations.UsedForDatabase
{
    using DrateRio.Enumerations.Extension;
    using DrateRio.Enumerations.ResourceFiles;

    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    /// <summary>
    /// The type uses the same DataContract namespace as EnumSheepBreed, so both appear under one
    /// contract namespace and are serialized by member name.
    /// </summary>
    [DataContract(Namespace = "http://www.taldara.example/enumerations")]
    public enum EnumSheepColor : byte
    {
        /// <summary>
        /// Undefined is 0 and marked EnumMember, so unlike EnumSheepBreed an unset colour field is
        /// a named value that serializes as Undefined.
        /// </summary>
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSheepColor_Undefined), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(0)]
        Undefined = 0,

        /// <summary>
        /// Here the Display attribute comes before ExternalKey, the reverse of EnumSheepBreed;
        /// attribute order has no effect, so either layout is equivalent.
        /// </summary>
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSheepColor_White), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(1)]
        White = 1,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSheepColor_Black), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(2)]
        Black = 2,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSheepColor_Brown), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(3)]
        Brown = 3,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSheepColor_Grey), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(4)]
        Grey = 4,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSheepColor_BlackAndWhite), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(5)]
        BlackAndWhite = 5,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSheepColor_BrownAndWhite), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(6)]
        BrownAndWhite = 6,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSheepColor_Colored), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(7)]
        Colored = 7,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSheepColor_Skewbald), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(8)]
        Skewbald = 8,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSheepColor_Chamois), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(9)]
        Chamois = 9,

        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSheepColor_LightBrown), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(10)]
        LightBrown = 10,

        /// <summary>
        /// Other is 255, the largest byte value, which leaves 11 to 254 free for new colours
        /// between LightBrown and Other; its ExternalKey 255 matches the value, as for every member
        /// here.
        /// </summary>
        [EnumMember][Display(Name = nameof(LocalizationForEnumerations.EnumSheepColor_Other), ResourceType = typeof(LocalizationForEnumerations))]
        [ExternalKey(255)]
        Other = 255,
    }
}
