using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using DrateRio.Enumerations.UsedForDatabase;

namespace VALMELIN.AnimalTracing
{
	/// <summary>
	/// Answers of the service operations that IAnimalTracing returns, with the result types and
	/// request models they carry.
	/// </summary>
	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "GetCattleOffspringsResponse", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class GetCattleOffspringsResponse
	{
		[DataMemberAttribute(IsRequired = true)]
		public GetCattleOffspringsResult GetCattleOffspringsResult { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "GetCattleOffspringsResult", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class GetCattleOffspringsResult : ResultBase
	{
		[DataMemberAttribute(IsRequired = true, Order = 1)]
		public CattleOffspringDataArray CattleOffsprings { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[CollectionDataContractAttribute(Name = "CattleOffspringDataArray", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName = "CattleOffspringDataItem")]
	public class CattleOffspringDataArray : List<CattleOffspringDataItem>
	{
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "GetCattleHistoryV3Response", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class GetCattleHistoryV3Response
	{
		[DataMemberAttribute(IsRequired = true)]
		public CattleHistoryResultV3 GetCattleHistoryV3Result { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "GetCattleLivestockV2Response", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class GetCattleLivestockV2Response
	{
		[DataMemberAttribute(IsRequired = true)]
		public CattleLivestockResultV2 GetCattleLivestockV2Result { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "GetCattleDetailResponse", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class GetCattleDetailResponse
	{
		[DataMemberAttribute(IsRequired = true)]
		public CattleDetailResult GetCattleDetailResult { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "GetCattleDetailV3Response", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class GetCattleDetailV3Response
	{
		[DataMemberAttribute(IsRequired = true)]
		public CattleDetailResultV3 GetCattleDetailV3Result { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "GetCattleEarTagsResponse", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class GetCattleEarTagsResponse
	{
		[DataMemberAttribute(IsRequired = true)]
		public GetCattleEarTagsResult GetCattleEarTagsResult { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "GetCattleEarTagsResult", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class GetCattleEarTagsResult : ResultBase
	{
		[DataMemberAttribute(IsRequired = true, Order = 1)]
		public CattleEarTagDataArray CattleEarTags { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "GetAnimalHusbandryMembershipsResponse", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class GetAnimalHusbandryMembershipsResponse
	{
		[DataMemberAttribute(IsRequired = true)]
		public GetAnimalHusbandryMembershipsResult GetAnimalHusbandryMembershipsResult { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "GetAnimalHusbandryMembershipsResult", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class GetAnimalHusbandryMembershipsResult : ResultBase
	{
		[DataMemberAttribute(IsRequired = true, Order = 1)]
		public HusbandryMembershipArray Memberships { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[CollectionDataContractAttribute(Name = "HusbandryMembershipArray", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName = "HusbandryMembership")]
	public class HusbandryMembershipArray : List<HusbandryMembership>
	{
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "HusbandryMembership", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class HusbandryMembership
	{
		[DataMemberAttribute(IsRequired = true, Order = 0)]
		public int ID_PRG { get; set; }

		[DataMemberAttribute(IsRequired = true, Order = 1)]
		public string Role { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "GetCattlesPerLeavingDateResponse", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class GetCattlesPerLeavingDateResponse
	{
		[DataMemberAttribute(IsRequired = true)]
		public GetCattlesPerLeavingDateResult GetCattlesPerLeavingDateResult { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "GetCattlesPerLeavingDateResult", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class GetCattlesPerLeavingDateResult : ResultBase
	{
		[DataMemberAttribute(IsRequired = true, Order = 1)]
		public CattlePerLeavingDateDataArray ResultDetails { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[CollectionDataContractAttribute(Name = "CattlePerLeavingDateDataArray", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName = "CattlePerLeavingDateData")]
	public class CattlePerLeavingDateDataArray : List<CattlePerLeavingDateData>
	{
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "CattlePerLeavingDateData", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class CattlePerLeavingDateData
	{
		[DataMemberAttribute(IsRequired = true, Order = 0)]
		public string EarTagNumber { get; set; }

		[DataMemberAttribute(IsRequired = true, Order = 1)]
		public string Name { get; set; }
	}

	/// <summary>
	/// Request model of the V2 operations that take their key and language inside the model.
	/// </summary>
	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "BaseRequest", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class BaseRequest
	{
		[DataMemberAttribute(Order = 0)]
		public string ManufacturerKey;

		[DataMemberAttribute(Order = 1)]
		public int LCID;
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "CreateCattlePaperAccompanyingDocumentRequest", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class CreateCattlePaperAccompanyingDocumentRequest
	{
		[DataMemberAttribute(Order = 0)]
		public string ManufacturerKey { get; set; }

		[DataMemberAttribute(Order = 1)]
		public int LCID { get; set; }

		[DataMemberAttribute(Order = 2)]
		public string AppName { get; set; }

		[DataMemberAttribute(Order = 3)]
		public string AppVersion { get; set; }

		[DataMemberAttribute(Order = 4)]
		public string OperatingSystem { get; set; }

		[DataMemberAttribute(Order = 5)]
		public int ValmelinNumberOrigin { get; set; }

		[DataMemberAttribute(Order = 6)]
		public DateTime TransportDate { get; set; }

		[DataMemberAttribute(Order = 7)]
		public CattleData[] Cattle { get; set; }

		[DataMemberAttribute(Order = 8)]
		public DestinationData Destination { get; set; }

		[DataMemberAttribute(Order = 9)]
		public VeterinaryData VeterinaryInfo { get; set; }

		[DataMemberAttribute(Order = 10)]
		public bool ShowSGFatherInformationOnDocument { get; set; }

		[DataMemberAttribute(Order = 11)]
		public string Remarks { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "CattleData", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class CattleData
	{
		[DataMemberAttribute(Order = 0)]
		public string Identification { get; set; }

		[DataMemberAttribute(Order = 1)]
		public AdditionalPropertyData[] AdditionalProperties { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "AdditionalPropertyData", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class AdditionalPropertyData
	{
		[DataMemberAttribute(Order = 0)]
		public string Key { get; set; }

		[DataMemberAttribute(Order = 1)]
		public string Value { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "DestinationData", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class DestinationData
	{
		[DataMemberAttribute(Order = 0)]
		public Nullable<int> VALMELINNumber { get; set; }

		[DataMemberAttribute(Order = 1)]
		public string AnimalHusbandryName { get; set; }

		[DataMemberAttribute(Order = 2)]
		public string AnimalHusbandryStreet { get; set; }

		[DataMemberAttribute(Order = 3)]
		public string AnimalHusbandryZipcode { get; set; }

		[DataMemberAttribute(Order = 4)]
		public string AnimalHusbandryCity { get; set; }

		[DataMemberAttribute(Order = 5)]
		public EnumIntendedUse IntendedUse { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "VeterinaryData", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class VeterinaryData
	{
		[DataMemberAttribute(Order = 0)]
		public bool IsOriginEpidemicFree { get; set; }

		[DataMemberAttribute(Order = 1)]
		public bool AreAnimalsHealthy { get; set; }

		[DataMemberAttribute(Order = 2)]
		public bool AreAnimalsUnmedicated { get; set; }

		[DataMemberAttribute(Order = 3)]
		public HealthData[] HealthInfos { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "HealthData", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class HealthData
	{
		[DataMemberAttribute(Order = 0)]
		public string Identification { get; set; }

		[DataMemberAttribute(Order = 1)]
		public Nullable<DateTime> EventDate { get; set; }

		[DataMemberAttribute(Order = 2)]
		public string RecentHealthProblem { get; set; }

		[DataMemberAttribute(Order = 3)]
		public string MedicamentName { get; set; }

		[DataMemberAttribute(Order = 4)]
		public bool IsMedicatedFood { get; set; }

		[DataMemberAttribute(Order = 5)]
		public bool IsWaitTimeValid { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "CreateCattlePaperAccompanyingDocumentResponse", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class CreateCattlePaperAccompanyingDocumentResponse
	{
		[DataMemberAttribute(IsRequired = true)]
		public CreateCattlePaperAccompanyingDocumentResult CreateCattlePaperAccompanyingDocumentResult { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "CreateCattlePaperAccompanyingDocumentResult", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class CreateCattlePaperAccompanyingDocumentResult : ResultBase
	{
		[DataMemberAttribute(Order = 1)]
		public Nullable<Guid> DocumentId { get; set; }

		[DataMemberAttribute(Order = 2)]
		public byte[] PdfDocumentData { get; set; }
	}
}
