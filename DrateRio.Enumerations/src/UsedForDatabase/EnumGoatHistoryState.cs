/*
 * Defines five states as an int-backed data contract, each with a display-text resource key and an
 * EnumMember mark but, unlike the neighbouring enums, no ExternalKey.
 */
using System.Runtime.Serialization;
using DrateRio.Enumerations.Extension;
using System.ComponentModel.DataAnnotations;
using DrateRio.Enumerations.ResourceFiles;

namespace DrateRio.Enumerations.UsedForDatabase
{
	[DataContract(Name = "EnumGoatHistoryState", Namespace = "http://www.taldara.ch/enumerations")]
	public enum EnumGoatHistoryState
	{
		/// <summary>
		/// NotDefined is 0, so default(EnumGoatHistoryState) and an unset field read as NotDefined
		/// rather than as any decided state.
		/// </summary>
		[Display(Name = "EnumGoatHistoryState_NotDefined", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		NotDefined = 0,
		[Display(Name = "EnumGoatHistoryState_NotOk", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		NotOk = 1,
		[Display(Name = "EnumGoatHistoryState_TemporaryOk", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		TemporaryOk = 2,
		[Display(Name = "EnumGoatHistoryState_Ok", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		Ok = 3,
		[Display(Name = "EnumGoatHistoryState_Lost", ResourceType = typeof(LocalizationForEnumerations))]
		[EnumMember()]
		Lost = 4
	}
}
