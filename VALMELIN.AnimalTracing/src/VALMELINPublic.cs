namespace VALMELIN.AnimalTracing {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", Name="GetCattleStatusV2")]
    public class GetCattleStatusV2 {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string p_ManufacturerKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int p_LCID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string p_EarTagNumber;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", Name="GetCattleStatusV2Response")]
    public class GetCattleStatusV2Response {
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public VALMELIN.AnimalTracing.CattleStateExternalResultV2 GetCattleStatusV2Result { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", Name="GetEquidDetail")]
    public class GetEquidDetail {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string p_ManufacturerKey;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int p_LCID;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public VALMELIN.AnimalTracing.EquidDetailRequest p_EquidDetailRequest;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", Name="EquidDetailRequest")]
    public class EquidDetailRequest {
        
        private string OnBehalfOfAgateNumberField;
        
        private VALMELIN.AnimalTracing.EnumRole UserRoleField;
        
        private string UelnField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string OnBehalfOfAgateNumber {
            get {
                return this.OnBehalfOfAgateNumberField;
            }
            set {
                this.OnBehalfOfAgateNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public VALMELIN.AnimalTracing.EnumRole UserRole {
            get {
                return this.UserRoleField;
            }
            set {
                this.UserRoleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string Ueln {
            get {
                return this.UelnField;
            }
            set {
                this.UelnField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", Name="GetEquidDetailResponse")]
    public class GetEquidDetailResponse {
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public VALMELIN.AnimalTracing.EquidDetailResult GetEquidDetailResult { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", Name="EquidDetailResult")]
    public class EquidDetailResult {
        
        private ProcessingResult ResultField;
        
        private EquidDetailData EquidDetailDataField;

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
        public EquidDetailData EquidDetailData {
            get {
                return this.EquidDetailDataField;
            }
            set {
                this.EquidDetailDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", Name="EquidDetailData")]
    public class EquidDetailData {
        
        private EquidBasicData EquidBasicDataField;
        
        private EquidAdditonalInformationData EquidAdditonalInformationDataField;
        
        private ArrayOfEquidOwnershipHistoryData EquidOwnershipHistoryDataListField;
        
        private ArrayOfEquidHusbandryHistoryData EquidHusbandryHistoryDataListField;
        
        private ArrayOfEquidDescendantData EquidDescendantDataListField;
        
        private ArrayOfEquidPassData EquidPassDataListField;
        
        private ArrayOfEquidUelnData EquidUelnDataListField;
        
        private ArrayOfEquidChipData EquidChipDataListField;
        
        private ArrayOfEquidMembershipData EquidMembershipDataListField;
        
        private EquidRudimentaryDescriptionData EquidRudimentaryDescriptionDataField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public EquidBasicData EquidBasicData {
            get {
                return this.EquidBasicDataField;
            }
            set {
                this.EquidBasicDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public EquidAdditonalInformationData EquidAdditonalInformationData {
            get {
                return this.EquidAdditonalInformationDataField;
            }
            set {
                this.EquidAdditonalInformationDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public ArrayOfEquidOwnershipHistoryData EquidOwnershipHistoryDataList {
            get {
                return this.EquidOwnershipHistoryDataListField;
            }
            set {
                this.EquidOwnershipHistoryDataListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public ArrayOfEquidHusbandryHistoryData EquidHusbandryHistoryDataList {
            get {
                return this.EquidHusbandryHistoryDataListField;
            }
            set {
                this.EquidHusbandryHistoryDataListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public ArrayOfEquidDescendantData EquidDescendantDataList {
            get {
                return this.EquidDescendantDataListField;
            }
            set {
                this.EquidDescendantDataListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public ArrayOfEquidPassData EquidPassDataList {
            get {
                return this.EquidPassDataListField;
            }
            set {
                this.EquidPassDataListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public ArrayOfEquidUelnData EquidUelnDataList {
            get {
                return this.EquidUelnDataListField;
            }
            set {
                this.EquidUelnDataListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public ArrayOfEquidChipData EquidChipDataList {
            get {
                return this.EquidChipDataListField;
            }
            set {
                this.EquidChipDataListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public ArrayOfEquidMembershipData EquidMembershipDataList {
            get {
                return this.EquidMembershipDataListField;
            }
            set {
                this.EquidMembershipDataListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public EquidRudimentaryDescriptionData EquidRudimentaryDescriptionData {
            get {
                return this.EquidRudimentaryDescriptionDataField;
            }
            set {
                this.EquidRudimentaryDescriptionDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", Name="EquidBasicData")]
    public class EquidBasicData {
        
        private string NameField;
        
        private string SportBreedingNameField;
        
        private System.DateTime BirthDateField;
        
        private string HerdBookNumberField;
        
        private string PlaceOfBirthField;
        
        private string ColorFreeTextField;
        
        private VALMELIN.AnimalTracing.EnumEquidColor EquidColorField;
        
        private VALMELIN.AnimalTracing.TranslatedEnumTypeOfEnumGender EquidGenderField;
        
        private VALMELIN.AnimalTracing.TranslatedEnumTypeOfEnumEquidSpecies EquidSpeciesField;
        
        private VALMELIN.AnimalTracing.TranslatedEnumTypeOfEnumEquidBreed EquidBreedField;
        
        private string UelnMotherField;
        
        private string UelnGeneticMotherField;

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
        public string SportBreedingName {
            get {
                return this.SportBreedingNameField;
            }
            set {
                this.SportBreedingNameField = value;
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
        public string HerdBookNumber {
            get {
                return this.HerdBookNumberField;
            }
            set {
                this.HerdBookNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string PlaceOfBirth {
            get {
                return this.PlaceOfBirthField;
            }
            set {
                this.PlaceOfBirthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public string ColorFreeText {
            get {
                return this.ColorFreeTextField;
            }
            set {
                this.ColorFreeTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public VALMELIN.AnimalTracing.EnumEquidColor EquidColor {
            get {
                return this.EquidColorField;
            }
            set {
                this.EquidColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public VALMELIN.AnimalTracing.TranslatedEnumTypeOfEnumGender EquidGender {
            get {
                return this.EquidGenderField;
            }
            set {
                this.EquidGenderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public VALMELIN.AnimalTracing.TranslatedEnumTypeOfEnumEquidSpecies EquidSpecies {
            get {
                return this.EquidSpeciesField;
            }
            set {
                this.EquidSpeciesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public VALMELIN.AnimalTracing.TranslatedEnumTypeOfEnumEquidBreed EquidBreed {
            get {
                return this.EquidBreedField;
            }
            set {
                this.EquidBreedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public string UelnMother {
            get {
                return this.UelnMotherField;
            }
            set {
                this.UelnMotherField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public string UelnGeneticMother {
            get {
                return this.UelnGeneticMotherField;
            }
            set {
                this.UelnGeneticMotherField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.taldara.ch/enumerations", Name="TranslatedEnumTypeOfEnumGender")]
    public class TranslatedEnumTypeOfEnumGender {
        
        private EnumGender EnumValueField;
        
        private string RequestedTranslationField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public EnumGender EnumValue {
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
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.taldara.ch/enumerations", Name="TranslatedEnumTypeOfEnumEquidSpecies")]
    public class TranslatedEnumTypeOfEnumEquidSpecies {
        
        private EnumEquidSpecies EnumValueField;
        
        private string RequestedTranslationField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public EnumEquidSpecies EnumValue {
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
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.taldara.ch/enumerations", Name="TranslatedEnumTypeOfEnumEquidBreed")]
    public class TranslatedEnumTypeOfEnumEquidBreed {
        
        private EnumEquidBreed EnumValueField;
        
        private string RequestedTranslationField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public EnumEquidBreed EnumValue {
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
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", Name="EquidAdditonalInfor" +
        "mationData")]
    public class EquidAdditonalInformationData {
        
        private bool IsCastratedField;
        
        private VALMELIN.AnimalTracing.TranslatedEnumTypeOfEnumEquidTypeOfUse EquidTypeOfUsageField;
        
        private System.Nullable<System.DateTime> DeathDateField;
        
        private bool IsPassIssuerPermittedToChangeDataField;
        
        private VALMELIN.AnimalTracing.TranslatedEnumTypeOfEnumEquidWithersClass EquidWithersClassField;
        
        private VALMELIN.AnimalTracing.TranslatedEnumTypeOfEnumEquidNotificationState EquidNotificationStateField;
        
        private VALMELIN.AnimalTracing.TranslatedEnumTypeOfEnumEquidPassIssuingState EquidPassIssuingStateField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsCastrated {
            get {
                return this.IsCastratedField;
            }
            set {
                this.IsCastratedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public VALMELIN.AnimalTracing.TranslatedEnumTypeOfEnumEquidTypeOfUse EquidTypeOfUsage {
            get {
                return this.EquidTypeOfUsageField;
            }
            set {
                this.EquidTypeOfUsageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public System.Nullable<System.DateTime> DeathDate {
            get {
                return this.DeathDateField;
            }
            set {
                this.DeathDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public bool IsPassIssuerPermittedToChangeData {
            get {
                return this.IsPassIssuerPermittedToChangeDataField;
            }
            set {
                this.IsPassIssuerPermittedToChangeDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public VALMELIN.AnimalTracing.TranslatedEnumTypeOfEnumEquidWithersClass EquidWithersClass {
            get {
                return this.EquidWithersClassField;
            }
            set {
                this.EquidWithersClassField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public VALMELIN.AnimalTracing.TranslatedEnumTypeOfEnumEquidNotificationState EquidNotificationState {
            get {
                return this.EquidNotificationStateField;
            }
            set {
                this.EquidNotificationStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public VALMELIN.AnimalTracing.TranslatedEnumTypeOfEnumEquidPassIssuingState EquidPassIssuingState {
            get {
                return this.EquidPassIssuingStateField;
            }
            set {
                this.EquidPassIssuingStateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.taldara.ch/enumerations", Name="TranslatedEnumTypeOfEnumEquidTypeOfUse")]
    public class TranslatedEnumTypeOfEnumEquidTypeOfUse {
        
        private EnumEquidTypeOfUse EnumValueField;
        
        private string RequestedTranslationField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public EnumEquidTypeOfUse EnumValue {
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
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.taldara.ch/enumerations", Name="TranslatedEnumTypeOfEnumEquidWithersClass")]
    public class TranslatedEnumTypeOfEnumEquidWithersClass {
        
        private EnumEquidWithersClass EnumValueField;
        
        private string RequestedTranslationField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public EnumEquidWithersClass EnumValue {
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
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.taldara.ch/enumerations", Name="TranslatedEnumTypeOfEnumEquidNotificationS" +
        "tate")]
    public class TranslatedEnumTypeOfEnumEquidNotificationState {
        
        private EnumEquidNotificationState EnumValueField;
        
        private string RequestedTranslationField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public EnumEquidNotificationState EnumValue {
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
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.taldara.ch/enumerations", Name="TranslatedEnumTypeOfEnumEquidPassIssuing" +
        "State")]
    public class TranslatedEnumTypeOfEnumEquidPassIssuingState {
        
        private EnumEquidPassIssuingState EnumValueField;
        
        private string RequestedTranslationField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public EnumEquidPassIssuingState EnumValue {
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
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfEquidOwnershipHistoryData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName="EquidOwnershipHistoryData")]
    public class ArrayOfEquidOwnershipHistoryData : System.Collections.Generic.List<EquidOwnershipHistoryData> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", Name="EquidOwnershipHi" +
        "storyData")]
    public class EquidOwnershipHistoryData {
        
        private System.DateTime FromDateField;
        
        private System.Nullable<System.DateTime> ToDateField;
        
        private string NameField;
        
        private string StreetAndStreetNumberField;
        
        private string PostcodeField;
        
        private string CityField;
        
        private string AgateNumberField;
        
        private System.Nullable<int> AGISField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime FromDate {
            get {
                return this.FromDateField;
            }
            set {
                this.FromDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> ToDate {
            get {
                return this.ToDateField;
            }
            set {
                this.ToDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string StreetAndStreetNumber {
            get {
                return this.StreetAndStreetNumberField;
            }
            set {
                this.StreetAndStreetNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string Postcode {
            get {
                return this.PostcodeField;
            }
            set {
                this.PostcodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public string City {
            get {
                return this.CityField;
            }
            set {
                this.CityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public string AgateNumber {
            get {
                return this.AgateNumberField;
            }
            set {
                this.AgateNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public System.Nullable<int> AGIS {
            get {
                return this.AGISField;
            }
            set {
                this.AGISField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfEquidHusbandryHistoryData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName="EquidHusbandryHistoryData")]
    public class ArrayOfEquidHusbandryHistoryData : System.Collections.Generic.List<EquidHusbandryHistoryData> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", Name="EquidHusbandryH" +
        "istoryData")]
    public class EquidHusbandryHistoryData {
        
        private System.DateTime FromDateField;
        
        private System.Nullable<System.DateTime> ToDateField;
        
        private string NameField;
        
        private string StreetAndStreetNumberField;
        
        private string PostcodeField;
        
        private string CityField;
        
        private string VALMELINNumberField;
        
        private VALMELIN.AnimalTracing.TranslatedEnumTypeOfEnumAnimalHusbandryType AnimalHusbandryTypeField;
        
        private VALMELIN.AnimalTracing.TranslatedEnumTypeOfEnumEquidNotificationType NotificationTypeField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime FromDate {
            get {
                return this.FromDateField;
            }
            set {
                this.FromDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<System.DateTime> ToDate {
            get {
                return this.ToDateField;
            }
            set {
                this.ToDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string StreetAndStreetNumber {
            get {
                return this.StreetAndStreetNumberField;
            }
            set {
                this.StreetAndStreetNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string Postcode {
            get {
                return this.PostcodeField;
            }
            set {
                this.PostcodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public string City {
            get {
                return this.CityField;
            }
            set {
                this.CityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public string VALMELINNumber {
            get {
                return this.VALMELINNumberField;
            }
            set {
                this.VALMELINNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public VALMELIN.AnimalTracing.TranslatedEnumTypeOfEnumAnimalHusbandryType AnimalHusbandryType {
            get {
                return this.AnimalHusbandryTypeField;
            }
            set {
                this.AnimalHusbandryTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public VALMELIN.AnimalTracing.TranslatedEnumTypeOfEnumEquidNotificationType NotificationType {
            get {
                return this.NotificationTypeField;
            }
            set {
                this.NotificationTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.taldara.ch/enumerations", Name="TranslatedEnumTypeOfEnumAnimalHusbandryT" +
        "ype")]
    public class TranslatedEnumTypeOfEnumAnimalHusbandryType {
        
        private EnumAnimalHusbandryType EnumValueField;
        
        private string RequestedTranslationField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public EnumAnimalHusbandryType EnumValue {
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
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.taldara.ch/enumerations", Name="TranslatedEnumTypeOfEnumEquidNotificatio" +
        "nType")]
    public class TranslatedEnumTypeOfEnumEquidNotificationType {
        
        private EnumEquidNotificationType EnumValueField;
        
        private string RequestedTranslationField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public EnumEquidNotificationType EnumValue {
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
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfEquidDescendantData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName="EquidDescendantData")]
    public class ArrayOfEquidDescendantData : System.Collections.Generic.List<EquidDescendantData> {
    }
}
