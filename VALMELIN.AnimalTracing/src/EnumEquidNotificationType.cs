using System.CodeDom.Compiler;
using System.Runtime.Serialization;
namespace VALMELIN.AnimalTracing
{



	[GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
	[DataContract(Name="EnumEquidNotificationType", Namespace="http://www.taldara.ch/enumerations")]
	public enum EnumEquidNotificationType : byte
	{
		[EnumMember]
		Undefined,
		[EnumMember]
		BasicDataChange,
		[EnumMember]
		Slaughter,
		[EnumMember]
		FirstRegistration,
		[EnumMember]
		Birth,
		[EnumMember]
		Import,
		[EnumMember]
		LegacyVerbalDescription,
		[EnumMember]
		GraphicalDescription,
		[EnumMember]
		OwnershipCession_National,
		[EnumMember]
		OwnershipAcquisition,
		[EnumMember]
		ChipImplantation,
		[EnumMember]
		Pass,
		[EnumMember]
		LocationChange = 15,
		[EnumMember]
		NewUeln,
		[EnumMember]
		TypeOfUsageChange,
		[EnumMember]
		DataRetrieval,
		[EnumMember]
		EquidMembership,
		[EnumMember]
		LocationChangePending = 21,
		[EnumMember]
		PassOrder,
		[EnumMember]
		Decease_Euthanize = 25,
		[EnumMember]
		Castration,
		[EnumMember]
		PassIssuerPermission,
		[EnumMember]
		Withers,
		[EnumMember]
		OwnershipCession_International,
		[EnumMember]
		ImportAfterExport
	}
}
