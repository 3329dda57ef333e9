using System.CodeDom.Compiler;
using System.Runtime.Serialization;
namespace VALMELIN.AnimalTracing
{



	[GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
	[DataContract(Name="EnumRole", Namespace="http://schemas.datacontract.org/2004/07/Common.Enumerations.UsedForDatabase")]
	public enum EnumRole
	{
		[EnumMember]
		System = 0,
		[EnumMember]
		Administrator = 1,
		[EnumMember]
		Taldara = 2,
		[EnumMember]
		Farmer = 3,
		[EnumMember]
		Owner = 4,
		[EnumMember]
		IdentityVerifier = 5,
		[EnumMember]
		PassportIssuer = 6,
		[EnumMember]
		Government = 7,
		[EnumMember]
		SlaughterHouse = 11,
		[EnumMember]
		BreedingOrganisation = 13,
		[EnumMember]
		MemberOrganisation = 14,
		[EnumMember]
		MandateTaker = 15,
		[EnumMember]
		Guest = 16,
		[EnumMember]
		ChipImplanter = 18,
		[EnumMember]
		Accountant = 19,
		[EnumMember]
		CattlePassportIssuer = 20,
		[EnumMember]
		ScientificalDataRetriever = 21,
		[EnumMember]
		SlaughterInitiator = 22
	}
}
