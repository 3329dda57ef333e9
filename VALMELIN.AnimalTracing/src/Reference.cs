namespace VALMELIN.AnimalTracing {
    using System.Runtime.Serialization;
    using System;
    using System.Diagnostics;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquidDescendantData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class EquidDescendantData {
        
        private string NameField;
        
        private string UelnField;
        
        private System.DateTime BirthDateField;
        
        private TranslatedEnumTypeOfEnumGender GenderField;
        
        private TranslatedEnumTypeOfEnumEquidBreed EquidBreedField;
        
        private TranslatedEnumTypeOfEnumEquidTypeOfUse EquidTypeOfUsageField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Ueln {
            get {
                return this.UelnField;
            }
            set {
                this.UelnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public System.DateTime BirthDate {
            get {
                return this.BirthDateField;
            }
            set {
                this.BirthDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public TranslatedEnumTypeOfEnumGender Gender {
            get {
                return this.GenderField;
            }
            set {
                this.GenderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public TranslatedEnumTypeOfEnumEquidBreed EquidBreed {
            get {
                return this.EquidBreedField;
            }
            set {
                this.EquidBreedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public TranslatedEnumTypeOfEnumEquidTypeOfUse EquidTypeOfUsage {
            get {
                return this.EquidTypeOfUsageField;
            }
            set {
                this.EquidTypeOfUsageField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfEquidPassData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName="EquidPassData")]
    public class ArrayOfEquidPassData : System.Collections.Generic.List<EquidPassData> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquidPassData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class EquidPassData {
        
        private TranslatedEnumTypeOfEnumEquidPassType PassTypeField;
        
        private System.DateTime IssueDateField;
        
        private string AgateNumberField;
        
        private string PassportIssuerField;
        
        private System.DateTime NotificationDateField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public TranslatedEnumTypeOfEnumEquidPassType PassType {
            get {
                return this.PassTypeField;
            }
            set {
                this.PassTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public System.DateTime IssueDate {
            get {
                return this.IssueDateField;
            }
            set {
                this.IssueDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string AgateNumber {
            get {
                return this.AgateNumberField;
            }
            set {
                this.AgateNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string PassportIssuer {
            get {
                return this.PassportIssuerField;
            }
            set {
                this.PassportIssuerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public System.DateTime NotificationDate {
            get {
                return this.NotificationDateField;
            }
            set {
                this.NotificationDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TranslatedEnumTypeOfEnumEquidPassType", Namespace="http://www.taldara.ch/enumerations")]
    public class TranslatedEnumTypeOfEnumEquidPassType {
        
        private EnumEquidPassType EnumValueField;
        
        private string RequestedTranslationField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public EnumEquidPassType EnumValue {
            get {
                return this.EnumValueField;
            }
            set {
                this.EnumValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string RequestedTranslation {
            get {
                return this.RequestedTranslationField;
            }
            set {
                this.RequestedTranslationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfEquidUelnData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName="EquidUelnData")]
    public class ArrayOfEquidUelnData : System.Collections.Generic.List<EquidUelnData> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquidUelnData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class EquidUelnData {
        
        private string UelnField;
        
        private System.DateTime NotificationDateField;
        
        private string AgateNumberField;
        
        private string FirstNameField;
        
        private string LastNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Ueln {
            get {
                return this.UelnField;
            }
            set {
                this.UelnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public System.DateTime NotificationDate {
            get {
                return this.NotificationDateField;
            }
            set {
                this.NotificationDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string AgateNumber {
            get {
                return this.AgateNumberField;
            }
            set {
                this.AgateNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                this.FirstNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                this.LastNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfEquidChipData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName="EquidChipData")]
    public class ArrayOfEquidChipData : System.Collections.Generic.List<EquidChipData> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquidChipData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class EquidChipData {
        
        private System.DateTime ImplementationDateTimeField;
        
        private string ChipNumberField;
        
        private string ImplementationLocationField;
        
        private string AgateNumberField;
        
        private string FirstNameField;
        
        private string LastNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime ImplementationDateTime {
            get {
                return this.ImplementationDateTimeField;
            }
            set {
                this.ImplementationDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string ChipNumber {
            get {
                return this.ChipNumberField;
            }
            set {
                this.ChipNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string ImplementationLocation {
            get {
                return this.ImplementationLocationField;
            }
            set {
                this.ImplementationLocationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string AgateNumber {
            get {
                return this.AgateNumberField;
            }
            set {
                this.AgateNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                this.FirstNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                this.LastNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfEquidMembershipData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName="EquidMembershipData")]
    public class ArrayOfEquidMembershipData : System.Collections.Generic.List<EquidMembershipData> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquidMembershipData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class EquidMembershipData {
        
        private string MembershipOrganisationAgateNumberField;
        
        private string MembershipOrganisationNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string MembershipOrganisationAgateNumber {
            get {
                return this.MembershipOrganisationAgateNumberField;
            }
            set {
                this.MembershipOrganisationAgateNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string MembershipOrganisationName {
            get {
                return this.MembershipOrganisationNameField;
            }
            set {
                this.MembershipOrganisationNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquidRudimentaryDescriptionData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class EquidRudimentaryDescriptionData {
        
        private bool HasWhiteOnHeadField;
        
        private bool HasWhiteOnLegFrontLeftField;
        
        private bool HasWhiteOnLegFrontRightField;
        
        private bool HasWhiteOnLegBackLeftField;
        
        private bool HasWhiteOnLegBackRightField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool HasWhiteOnHead {
            get {
                return this.HasWhiteOnHeadField;
            }
            set {
                this.HasWhiteOnHeadField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool HasWhiteOnLegFrontLeft {
            get {
                return this.HasWhiteOnLegFrontLeftField;
            }
            set {
                this.HasWhiteOnLegFrontLeftField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool HasWhiteOnLegFrontRight {
            get {
                return this.HasWhiteOnLegFrontRightField;
            }
            set {
                this.HasWhiteOnLegFrontRightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public bool HasWhiteOnLegBackLeft {
            get {
                return this.HasWhiteOnLegBackLeftField;
            }
            set {
                this.HasWhiteOnLegBackLeftField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public bool HasWhiteOnLegBackRight {
            get {
                return this.HasWhiteOnLegBackRightField;
            }
            set {
                this.HasWhiteOnLegBackRightField = value;
            }
        }
    }
    
    public class TranslatedEnumTypeOfEnumCattleRace {
        
        private DrateRio.Enumerations.UsedForDatabase.EnumCattleRace EnumValueField;
        
        private string RequestedTranslationField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public DrateRio.Enumerations.UsedForDatabase.EnumCattleRace EnumValue {
            get {
                return this.EnumValueField;
            }
            set {
                this.EnumValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string RequestedTranslation {
            get {
                return this.RequestedTranslationField;
            }
            set {
                this.RequestedTranslationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetRegisteredGenera", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class GetRegisteredGenera {
        
        private string p_ManufacturerKeyField;

        private int p_LCIDField;
        
        private int p_VALMELINNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string p_ManufacturerKey {
            get {
                return this.p_ManufacturerKeyField;
            }
            set {
                this.p_ManufacturerKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int p_LCID {
            get {
                return this.p_LCIDField;
            }
            set {
                this.p_LCIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int p_VALMELINNumber {
            get {
                return this.p_VALMELINNumberField;
            }
            set {
                this.p_VALMELINNumberField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetRegisteredGeneraResponse", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class GetRegisteredGeneraResponse {
        
        private GeneraResult GetRegisteredGeneraResultField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public GeneraResult GetRegisteredGeneraResult {
            get {
                return this.GetRegisteredGeneraResultField;
            }
            set {
                this.GetRegisteredGeneraResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetWorkingFocusList", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class GetWorkingFocusList {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string p_ManufacturerKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int p_LCID;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetWorkingFocusListResponse", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class GetWorkingFocusListResponse {
        
        private GetWorkingFocusListResult GetWorkingFocusListResultField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public GetWorkingFocusListResult GetWorkingFocusListResult {
            get {
                return this.GetWorkingFocusListResultField;
            }
            set {
                this.GetWorkingFocusListResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetWorkingFocusListResult", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class GetWorkingFocusListResult {
        
        private ProcessingResult resultField;
        
        private ArrayOfGetWorkingFocusListData getWorkingFocusListResultsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ProcessingResult Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public ArrayOfGetWorkingFocusListData GetWorkingFocusListResults {
            get {
                return this.getWorkingFocusListResultsField;
            }
            set {
                this.getWorkingFocusListResultsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfGetWorkingFocusListData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName="GetWorkingFocusListData")]
    public class ArrayOfGetWorkingFocusListData : System.Collections.Generic.List<GetWorkingFocusListData> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetWorkingFocusListData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class GetWorkingFocusListData {
        
        private int workingFocusTypeField;
        
        private bool workingFocusTypeFieldSpecified;
        
        private string workingFocusDescriptionField;
        
        private int? valmelinNumberField;
        
        private bool valmelinNumberFieldSpecified;
        
        private string mandateGiverField;
        
        private TranslatedEnumTypeOfEnumGenus genusField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int WorkingFocusType {
            get {
                return this.workingFocusTypeField;
            }
            set {
                this.workingFocusTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string WorkingFocusDescription {
            get {
                return this.workingFocusDescriptionField;
            }
            set {
                this.workingFocusDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public int? ValmelinNumber {
            get {
                return this.valmelinNumberField;
            }
            set {
                this.valmelinNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string MandateGiver {
            get {
                return this.mandateGiverField;
            }
            set {
                this.mandateGiverField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public TranslatedEnumTypeOfEnumGenus Genus {
            get {
                return this.genusField;
            }
            set {
                this.genusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TranslatedEnumTypeOfEnumGenus", Namespace="http://www.taldara.ch/enumerations")]
    public class TranslatedEnumTypeOfEnumGenus {
        
        private EnumGenus enumValueField;
        
        private string requestedTranslationField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public EnumGenus EnumValue {
            get {
                return this.enumValueField;
            }
            set {
                this.enumValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string RequestedTranslation {
            get {
                return this.requestedTranslationField;
            }
            set {
                this.requestedTranslationField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HusbandryResult", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class HusbandryResult {
        
        private string VALMELINNumberField;
        
        private string NameField;
        
        private string StreetField;
        
        private string PostCodeField;
        
        private string CityField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string VALMELINNumber {
            get {
                return this.VALMELINNumberField;
            }
            set {
                this.VALMELINNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string Street {
            get {
                return this.StreetField;
            }
            set {
                this.StreetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string PostCode {
            get {
                return this.PostCodeField;
            }
            set {
                this.PostCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string City {
            get {
                return this.CityField;
            }
            set {
                this.CityField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="IntArray", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName="IntItem")]
    public class IntArray : System.Collections.Generic.List<int> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NewEarTagOrderResult", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class NewEarTagOrderResult {
        
        private ProcessingResult ResultField;
        
        private EarTagOrderData EarTagOrderField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ProcessingResult Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public EarTagOrderData EarTagOrder {
            get {
                return this.EarTagOrderField;
            }
            set {
                this.EarTagOrderField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ProcessingResult", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class ProcessingResult {
        
        private int CodeField;
        
        private string DescriptionField;
        
        private int StatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int Code {
            get {
                return this.CodeField;
            }
            set {
                this.CodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResultBase", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class ResultBase {
        
        private ProcessingResult resultField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ProcessingResult Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Version", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class Version {
        
        private string p_ManufacturerKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string p_ManufacturerKey {
            get {
                return this.p_ManufacturerKeyField;
            }
            set {
                this.p_ManufacturerKeyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VersionResponse", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class VersionResponse {
        
        private string VersionResultField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string VersionResult {
            get {
                return this.VersionResultField;
            }
            set {
                this.VersionResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkingFocus", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class WorkingFocus {
        
        private int WorkingFocusTypeField;
        
        private int? VALMELINNumberField;
        
        private string MandateGiverField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int WorkingFocusType {
            get {
                return this.WorkingFocusTypeField;
            }
            set {
                this.WorkingFocusTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public int? VALMELINNumber {
            get {
                return this.VALMELINNumberField;
            }
            set {
                this.VALMELINNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string MandateGiver {
            get {
                return this.MandateGiverField;
            }
            set {
                this.MandateGiverField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="WorkingFocusArray", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName="WorkingFocusItem")]
    public class WorkingFocusArray : System.Collections.Generic.List<WorkingFocus> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WriteCattleArrivalBatchNotification", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class WriteCattleArrivalBatchNotification {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string p_ManufacturerKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int p_LCID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int p_VALMELINNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public CattleArrivalDataArray p_ArrivalData;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WriteCattleArrivalBatchNotificationResponse", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class WriteCattleArrivalBatchNotificationResponse {
        
        private WriteCattleBatchNotificationResult WriteCattleArrivalBatchNotificationResultField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public WriteCattleBatchNotificationResult WriteCattleArrivalBatchNotificationResult {
            get {
                return this.WriteCattleArrivalBatchNotificationResultField;
            }
            set {
                this.WriteCattleArrivalBatchNotificationResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WriteCattleBatchNotificationResult", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class WriteCattleBatchNotificationResult {
        
        private ProcessingResult ResultField;
        
        private CattleNotificationResultArray ResultdetailsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ProcessingResult Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public CattleNotificationResultArray Resultdetails {
            get {
                return this.ResultdetailsField;
            }
            set {
                this.ResultdetailsField = value;
            }
        }
    }
}
