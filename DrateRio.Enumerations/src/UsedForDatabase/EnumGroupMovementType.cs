/*
 * Defines two movement kinds, Entry at 1 and Slaughter at 2, as an int-backed data contract whose
 * ExternalKey numbers equal the values; 0 names no member, so default(EnumGroupMovementType)
 * matches neither.
 */
using System.Runtime.Serialization;
using DrateRio.Enumerations.Extension;
using System.ComponentModel.DataAnnotations;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase
{
	[DataContract(Name = "EnumGroupMovementType", Namespace = "http://www.taldara.ch/enumerations")]
	public enum EnumGroupMovementType : int
	{
		[Display(Name = "EnumGroupMovementType_Entry", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(1)]
		Entry = 1,
		[Display(Name = "EnumGroupMovementType_Slaughter", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(2)]
		Slaughter = 2
	}
}
