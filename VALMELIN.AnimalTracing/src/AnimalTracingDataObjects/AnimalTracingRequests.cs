using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace VALMELIN.AnimalTracing.AnimalTracingDataObjects
{
	/// <summary>
	/// Operation parameter objects that AnimalTracing writes as the SOAP body; the element and
	/// member names are the service operation and its parameters.
	/// </summary>
	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "GetCattleOffsprings", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class GetCattleOffsprings
	{
		[DataMemberAttribute(Order = 0)]
		public string p_ManufacturerKey;

		[DataMemberAttribute(Order = 1)]
		public int p_LCID;

		[DataMemberAttribute(EmitDefaultValue = false, Order = 2)]
		public WorkingFocusArray p_WorkingFocus;

		[DataMemberAttribute(EmitDefaultValue = false, Order = 3)]
		public string p_EarTagNumberMother;
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "GetCattleHistoryV3", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class GetCattleHistoryV3
	{
		[DataMemberAttribute(Order = 0)]
		public string p_ManufacturerKey;

		[DataMemberAttribute(Order = 1)]
		public int p_LCID;

		[DataMemberAttribute(EmitDefaultValue = false, Order = 2)]
		public WorkingFocusArray p_WorkingFocus;

		[DataMemberAttribute(EmitDefaultValue = false, Order = 3)]
		public string p_EarTagNumber;
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "GetCattleLivestockV2", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class GetCattleLivestockV2
	{
		[DataMemberAttribute(Order = 0)]
		public string p_ManufacturerKey;

		[DataMemberAttribute(Order = 1)]
		public int p_LCID;

		[DataMemberAttribute(EmitDefaultValue = false, Order = 2)]
		public WorkingFocusArray p_WorkingFocus;

		[DataMemberAttribute(Order = 3)]
		public int p_VALMELINNumber;

		[DataMemberAttribute(Order = 4)]
		public DateTime p_SearchDateFrom;

		[DataMemberAttribute(Order = 5)]
		public DateTime p_SearchDateTo;
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "GetCattleDetail", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class GetCattleDetail
	{
		[DataMemberAttribute(Order = 0)]
		public string p_ManufacturerKey;

		[DataMemberAttribute(Order = 1)]
		public int p_LCID;

		[DataMemberAttribute(EmitDefaultValue = false, Order = 2)]
		public WorkingFocusArray p_WorkingFocus;

		[DataMemberAttribute(EmitDefaultValue = false, Order = 3)]
		public string p_EarTagNumber;
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "GetCattleDetailV3", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class GetCattleDetailV3
	{
		[DataMemberAttribute(Order = 0)]
		public string p_ManufacturerKey;

		[DataMemberAttribute(Order = 1)]
		public int p_LCID;

		[DataMemberAttribute(EmitDefaultValue = false, Order = 2)]
		public WorkingFocusArray p_WorkingFocus;

		[DataMemberAttribute(EmitDefaultValue = false, Order = 3)]
		public string p_EarTagNumber;
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "GetCattleEarTags", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class GetCattleEarTags
	{
		[DataMemberAttribute(Order = 0)]
		public string p_ManufacturerKey;

		[DataMemberAttribute(Order = 1)]
		public int p_LCID;

		[DataMemberAttribute(Order = 2)]
		public int p_VALMELINNumber;

		[DataMemberAttribute(Order = 3)]
		public bool p_OnStock;
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "GetAnimalHusbandryMemberships", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class GetAnimalHusbandryMemberships
	{
		[DataMemberAttribute(Order = 0)]
		public string p_ManufacturerKey;

		[DataMemberAttribute(Order = 1)]
		public int p_LCID;

		[DataMemberAttribute(Order = 2)]
		public int p_VALMELINNumber;
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "GetCattlesPerLeavingDate", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class GetCattlesPerLeavingDate
	{
		[DataMemberAttribute(Order = 0)]
		public string p_ManufacturerKey;

		[DataMemberAttribute(Order = 1)]
		public int p_LCID;

		[DataMemberAttribute(EmitDefaultValue = false, Order = 2)]
		public GetCattlesPerLeavingDateRequest p_GetCattlesPerLeavingDateRequest;
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "GetCattlesPerLeavingDateRequest", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class GetCattlesPerLeavingDateRequest
	{
		[DataMemberAttribute(IsRequired = true, Order = 0)]
		public int VALMELINNumber { get; set; }

		[DataMemberAttribute(IsRequired = true, Order = 1)]
		public DateTime LeavingDate { get; set; }
	}
}
