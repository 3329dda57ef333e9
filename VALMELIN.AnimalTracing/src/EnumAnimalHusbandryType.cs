using System.CodeDom.Compiler;
using System.Runtime.Serialization;
namespace VALMELIN.AnimalTracing
{



	[GeneratedCode("System.Runtime.Serialization", "3.0.0.0")]
	[DataContract(Name="EnumAnimalHusbandryType", Namespace="http://www.taldara.ch/enumerations")]
	public enum EnumAnimalHusbandryType
	{
		[EnumMember]
		Unknown = 0,
		[EnumMember]
		ProductionHusbandry = 1,
		[EnumMember]
		HerdsmanHusbandry = 2,
		[EnumMember]
		CoOperationPastureHusbandry = 3,
		[EnumMember]
		SummeringHusbandry = 4,
		[EnumMember]
		CoOperationHusbandry = 5,
		[EnumMember]
		LiveStockGroup = 6,
		[EnumMember]
		Population = 7,
		[EnumMember]
		LiveStockDealerEnterprise = 8,
		[EnumMember]
		MigratoryHerd = 9,
		[EnumMember]
		MedicalCenter = 10,
		[EnumMember]
		SlaughterEnterprise = 11,
		[EnumMember]
		MarketAuctionExhibition = 12,
		[EnumMember]
		CoOperationBranchHusbandry = 13,
		[EnumMember]
		NonComercial = 14,
		[EnumMember]
		OeLNCommunity = 15,
		[EnumMember]
		AllYearHusbandry = 16,
		[EnumMember]
		EnterpriseHusbandry = 17
	}
}
