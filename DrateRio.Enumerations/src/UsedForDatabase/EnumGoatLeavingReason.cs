/*
 * Defines five reasons as a byte-backed data contract; each member pairs a display-text resource
 * key with an ExternalKey equal to its value.
 */
using System.Runtime.Serialization;
using DrateRio.Enumerations.Extension;
using System.ComponentModel.DataAnnotations;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase
{
	[DataContract(Name = "EnumGoatLeavingReason", Namespace = "http://www.taldara.ch/enumerations")]
	public enum EnumGoatLeavingReason : byte
	{
		/// <summary>
		/// Undefined is 0, so default(EnumGoatLeavingReason) and an unset field mean Undefined,
		/// while real reasons run 1 to 4.
		/// </summary>
		[Display(Name = "EnumGoatLeavingReason_Undefined", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(0)]
		Undefined = 0,
		[Display(Name = "EnumGoatLeavingReason_OtherAnimalHusbandry", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(1)]
		OtherAnimalHusbandry = 1,
		[Display(Name = "EnumGoatLeavingReason_Slaughtery", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(2)]
		Slaughtery = 2,
		[Display(Name = "EnumGoatLeavingReason_Exhibition", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(3)]
		Exhibition = 3,
		/// <summary>
		/// Summering, at 4, is the highest value; the byte type leaves room up to 255.
		/// </summary>
		[Display(Name = "EnumGoatLeavingReason_Summering", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		[ExternalKey(4)]
		Summering = 4
	}
}
