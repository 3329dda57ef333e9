/*
 * Defines three eartag label types as a byte-backed data contract with sparse values, each
 * ExternalKey equal to its value and each Display naming a resource key.
 */
using System.Runtime.Serialization;
using DrateRio.Enumerations.Extension;
using System.ComponentModel.DataAnnotations;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase
{
	[DataContract(Name = "EnumLabelEartagType", Namespace = "http://www.taldara.ch/enumerations")]
	public enum EnumLabelEartagType : byte
	{
		/// <summary>
		/// Only 11, 17 and 24 are members; any other byte, including the default 0, is not one of
		/// them.
		/// </summary>
		[Display(Name = "EnumLabelEartagType_SeldaDexPigEarTag", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(11)]
		SeldaDexPigEarTag = 11,
		[Display(Name = "EnumLabelEartagType_BIOPigEarTag", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(17)]
		BIOPigEarTag = 17,
		[Display(Name = "EnumLabelEartagType_SeldaDexSheepDoubleEarTagChip", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(24)]
		SeldaDexSheepDoubleEarTagChip = 24
	}
}
