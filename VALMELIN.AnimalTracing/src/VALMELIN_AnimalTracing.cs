using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using DrateRio.Enumerations.UsedForDatabase;

namespace VALMELIN.AnimalTracing
{
	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteCattleBirthNotification", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteCattleBirthNotification
	{

		[DataMemberAttribute(Order = 0)]
		public string p_ManufacturerKey;

		[DataMemberAttribute(Order = 1)]
		public int p_LCID;

		[DataMemberAttribute(Order = 2)]
		public int p_VALMELINNumber;

		[DataMemberAttribute(EmitDefaultValue = false, Order = 3)]
		public CattleBirthData p_BirthData;
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteCattleBirthNotificationResponse", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteCattleBirthNotificationResponse
	{

		[DataMemberAttribute(IsRequired = true)]
		public CattleNotificationResult WriteCattleBirthNotificationResult { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteCattleBreedingAttributesBatch", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteCattleBreedingAttributesBatch
	{

		[DataMemberAttribute(Order = 0)]
		public WriteCattleBreedingAttributesBatchRequest WriteCattleBreedingAttributesBatchRequest;
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteCattleBreedingAttributesBatchRequest", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteCattleBreedingAttributesBatchRequest : BaseMetadataRequest
	{

		[DataMemberAttribute(IsRequired = true, Order = 0)]
		public int VALMELINNumber;

		[DataMemberAttribute(IsRequired = true, Order = 1)]
		public ArrayOfCattleBreedingData CattleBreedingAttributes;
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[CollectionDataContractAttribute(Name = "ArrayOfCattleBreedingData", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName = "CattleBreedingData")]
	public class ArrayOfCattleBreedingData : List<CattleBreedingData>
	{
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "CattleBreedingData", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class CattleBreedingData
	{

		[DataMemberAttribute(IsRequired = true, Order = 0)]
		public string EartagNumber { get; set; }

		[DataMemberAttribute(IsRequired = true, Order = 1)]
		public Nullable<bool> SetHomeHusbandry { get; set; }

		[DataMemberAttribute(IsRequired = true, Order = 2)]
		public Nullable<bool> SetBreedingOrganisation { get; set; }

		[DataMemberAttribute(IsRequired = true, Order = 3)]
		public Nullable<int> BreedingOrganisation { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteCattleBreedingAttributesBatchResponse", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteCattleBreedingAttributesBatchResponse
	{

		[DataMemberAttribute(IsRequired = true)]
		public WriteCattleBreedingAttributesBatchResult WriteCattleBreedingAttributesBatchResult { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteCattleBreedingAttributesBatchResult", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteCattleBreedingAttributesBatchResult : ResultBase
	{

		[DataMemberAttribute(IsRequired = true)]
		public ArrayOfCattleAttributeItem Resultdetails { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[CollectionDataContractAttribute(Name = "ArrayOfCattleAttributeItem", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName = "CattleAttributeItem")]
	public class ArrayOfCattleAttributeItem : List<CattleAttributeItem>
	{
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "CattleAttributeItem", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class CattleAttributeItem : ResultBase
	{

		[DataMemberAttribute(IsRequired = true)]
		public string EarTagNumber { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteCattleDeathBirthNotification", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteCattleDeathBirthNotification
	{

		[DataMemberAttribute(Order = 0)]
		public string p_ManufacturerKey;

		[DataMemberAttribute(Order = 1)]
		public int p_LCID;

		[DataMemberAttribute(Order = 2)]
		public int p_VALMELINNumber;

		[DataMemberAttribute(Order = 3)]
		public CattleDeathBirthData p_DeathBirthData;
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteCattleDeathBirthNotificationResponse", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteCattleDeathBirthNotificationResponse
	{

		[DataMemberAttribute(IsRequired = true)]
		public CattleDeathBirthNotificationResult WriteCattleDeathBirthNotificationResult { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteCattleDeceasedNotification", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteCattleDeceasedNotification
	{

		[DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
		public CattleNotificationRequest p_CattleDeceasedRequest;
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteCattleDeceasedNotificationResponse", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteCattleDeceasedNotificationResponse
	{

		[DataMemberAttribute(IsRequired = true)]
		public CattleNotificationResult WriteCattleDeceasedNotificationResult { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteCattleLeavingBatchNotification", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteCattleLeavingBatchNotification
	{

		[DataMemberAttribute(Order = 0)]
		public string p_ManufacturerKey;

		[DataMemberAttribute(Order = 1)]
		public int p_LCID;

		[DataMemberAttribute(Order = 2)]
		public int p_VALMELINNumber;

		[DataMemberAttribute(EmitDefaultValue = false, Order = 3)]
		public CattleLeavingDataArray p_LeavingData;
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteCattleLeavingBatchNotificationResponse", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteCattleLeavingBatchNotificationResponse
	{

		[DataMemberAttribute(IsRequired = true)]
		public WriteCattleBatchNotificationResult WriteCattleLeavingBatchNotificationResult { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteCattleYardSlaughterNotification", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteCattleYardSlaughterNotification
	{

		[DataMemberAttribute(EmitDefaultValue = false, Order = 0)]
		public CattleNotificationRequest p_CattleYardSlaughteredRequest;
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteCattleYardSlaughterNotificationResponse", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteCattleYardSlaughterNotificationResponse
	{

		[DataMemberAttribute(IsRequired = true)]
		public CattleNotificationResult WriteCattleYardSlaughterNotificationResult { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteMovementResult", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteMovementResult
	{

		private Nullable<int> movementIdField;

		private ProcessingResult processingResultField;

		[DataMemberAttribute(IsRequired = true)]
		public Nullable<int> MovementId
		{
			get
			{
				return this.movementIdField;
			}
			set
			{
				this.movementIdField = value;
			}
		}

		[DataMemberAttribute(IsRequired = true)]
		public ProcessingResult ProcessingResult
		{
			get
			{
				return this.processingResultField;
			}
			set
			{
				this.processingResultField = value;
			}
		}
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteNewEarTagOrder", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteNewEarTagOrder
	{

		[DataMemberAttribute(Order = 0)]
		public string p_ManufacturerKey;

		[DataMemberAttribute(Order = 1)]
		public int p_LCID;

		[DataMemberAttribute(Order = 2)]
		public int p_VALMELINNumber;

		[DataMemberAttribute(Order = 3)]
		public int p_EarTagType;

		[DataMemberAttribute(Order = 4)]
		public int p_Amount;
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteNewEarTagOrderResponse", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteNewEarTagOrderResponse
	{

		[DataMemberAttribute(IsRequired = true)]
		public NewEarTagOrderResult WriteNewEarTagOrderResult { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteNewLabelEartagOrderRequestV2", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteNewLabelEartagOrderRequestV2 : BaseMetadataRequest
	{

		private Nullable<int> _labelOrganizationKeyField;

		private int _amountField;

		private int _labelEartagTypeField;

		private int _valmelinNumberField;

		private WorkingFocus _workingFocusField;

		[DataMemberAttribute(Order = 0)]
		public WorkingFocus WorkingFocus
		{
			get
			{
				return this._workingFocusField;
			}
			set
			{
				this._workingFocusField = value;
			}
		}

		[DataMemberAttribute(Order = 1)]
		public int VALMELINNumber
		{
			get
			{
				return this._valmelinNumberField;
			}
			set
			{
				this._valmelinNumberField = value;
			}
		}

		[DataMemberAttribute(Order = 2)]
		public int LabelEartagType
		{
			get
			{
				return this._labelEartagTypeField;
			}
			set
			{
				this._labelEartagTypeField = value;
			}
		}

		[DataMemberAttribute(Order = 3)]
		public int Amount
		{
			get
			{
				return this._amountField;
			}
			set
			{
				this._amountField = value;
			}
		}

		[DataMemberAttribute(Order = 4)]
		public Nullable<int> LabelOrganizationKey
		{
			get
			{
				return this._labelOrganizationKeyField;
			}
			set
			{
				this._labelOrganizationKeyField = value;
			}
		}
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteNewLabelEartagOrderResult", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteNewLabelEartagOrderResult : ResultBase
	{

		private Nullable<int> orderIdField;

		[DataMemberAttribute(IsRequired = true)]
		public Nullable<int> OrderId
		{
			get
			{
				return this.orderIdField;
			}
			set
			{
				this.orderIdField = value;
			}
		}
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteNewLabelEartagOrderV2", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteNewLabelEartagOrderV2
	{

		private WriteNewLabelEartagOrderRequestV2 WriteNewLabelEartagOrderRequestV2Field;

		[DataMemberAttribute(Order = 0)]
		public WriteNewLabelEartagOrderRequestV2 WriteNewLabelEartagOrderRequestV2
		{
			get
			{
				return this.WriteNewLabelEartagOrderRequestV2Field;
			}
			set
			{
				this.WriteNewLabelEartagOrderRequestV2Field = value;
			}
		}
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteNewLabelEartagOrderV2Response", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteNewLabelEartagOrderV2Response
	{

		[DataMemberAttribute(IsRequired = true)]
		public WriteNewLabelEartagOrderResult WriteNewLabelEartagOrderV2Result { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WritePigEntryMovement", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WritePigEntryMovement
	{

		[DataMemberAttribute(Order = 0)]
		public string p_ManufacturerKey;

		[DataMemberAttribute(Order = 1)]
		public int p_ReportingValmelinNumber;

		[DataMemberAttribute(Order = 2)]
		public int p_LCID;

		[DataMemberAttribute(Order = 3)]
		public System.DateTime p_EventDate;

		[DataMemberAttribute(Order = 4)]
		public int p_NumberOfAnimals;

		[DataMemberAttribute(Order = 5)]
		public int p_SourceHusbandryValmelinNumber;
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WritePigEntryMovementV2", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WritePigEntryMovementV2
	{

		[DataMemberAttribute(Order = 0)]
		public WritePigEntryMovementV2Request Model;
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WritePigEntryMovementV2Request", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WritePigEntryMovementV2Request : BaseRequest
	{

		[DataMemberAttribute(Order = 0)]
		public int ReportingVALMELINNumber;

		[DataMemberAttribute(Order = 1)]
		public System.DateTime EventDate;

		[DataMemberAttribute(Order = 2)]
		public int NumberOfAnimals;

		[DataMemberAttribute(Order = 3)]
		public int SourceHusbandryVALMELINNumber;

		[DataMemberAttribute(Order = 4)]
		public Nullable<EnumPigCategory> PigCategory;
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WritePigEntryMovementResponse", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WritePigEntryMovementResponse
	{

		[DataMemberAttribute(IsRequired = true)]
		public WriteMovementResult WritePigEntryMovementResult { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WritePigEntryMovementV2Response", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WritePigEntryMovementV2Response
	{

		[DataMemberAttribute(IsRequired = true)]
		public WriteMovementResult WritePigEntryMovementV2Result { get; set; }
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteReplacementEarTagOrder", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteReplacementEarTagOrder
	{

		[DataMemberAttribute(Order = 0)]
		public string p_ManufacturerKey;

		[DataMemberAttribute(Order = 1)]
		public int p_LCID;

		[DataMemberAttribute(Order = 2)]
		public int p_VALMELINNumber;

		[DataMemberAttribute(Order = 3)]
		public int p_Genus;

		[DataMemberAttribute(Order = 4)]
		public string p_EarTagNumber;

		[DataMemberAttribute(Order = 5)]
		public Nullable<bool> p_LeftEarTag;

		[DataMemberAttribute(Order = 6)]
		public Nullable<bool> p_RightEarTag;
	}

	[GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DebuggerStepThrough()]
	[DataContractAttribute(Name = "WriteReplacementEarTagOrderResponse", Namespace = "http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
	public class WriteReplacementEarTagOrderResponse
	{

		[DataMemberAttribute(IsRequired = true)]
		public NewEarTagOrderResult WriteReplacementEarTagOrderResult { get; set; }
	}
}
