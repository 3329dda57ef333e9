namespace VALMELIN.AnimalTracing
{
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

        /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnimalHusbandryAddressResult", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class AnimalHusbandryAddressResult {
        
        private ProcessingResult ResultField;
        
        private HusbandryResult PostDataField;
        
        private bool IsActiveField;
        
        private string MunicipalityNameField;
        
        private string CantonShortnameField;
        
        private int CoordinateXField;
        
        private int CoordinateYField;
        
        private int AltitudeField;
        
        private string CantonAnimalHusbandryKeyField;
        
        private string CantonPersonKeyField;

        private string BurNumberField;

        private int AnimalHusbandryTypeField;

        private int MunicipalityNumberField;

        private int TypeOfUseField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ProcessingResult Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public HusbandryResult PostData {
            get {
                return this.PostDataField;
            }
            set {
                this.PostDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string MunicipalityName {
            get {
                return this.MunicipalityNameField;
            }
            set {
                this.MunicipalityNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string CantonShortname {
            get {
                return this.CantonShortnameField;
            }
            set {
                this.CantonShortnameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int CoordinateX {
            get {
                return this.CoordinateXField;
            }
            set {
                this.CoordinateXField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public int CoordinateY {
            get {
                return this.CoordinateYField;
            }
            set {
                this.CoordinateYField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public int Altitude {
            get {
                return this.AltitudeField;
            }
            set {
                this.AltitudeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public string CantonAnimalHusbandryKey {
            get {
                return this.CantonAnimalHusbandryKeyField;
            }
            set {
                this.CantonAnimalHusbandryKeyField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public string CantonPersonKey {
            get {
                return this.CantonPersonKeyField;
            }
            set {
                this.CantonPersonKeyField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public string BurNumber {
            get {
                return this.BurNumberField;
            }
            set {
                this.BurNumberField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public int AnimalHusbandryType {
            get {
                return this.AnimalHusbandryTypeField;
            }
            set {
                this.AnimalHusbandryTypeField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public int MunicipalityNumber {
            get {
                return this.MunicipalityNumberField;
            }
            set {
                this.MunicipalityNumberField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public int TypeOfUse {
            get {
                return this.TypeOfUseField;
            }
            set {
                this.TypeOfUseField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BaseMetadataRequest", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class BaseMetadataRequest {
        
        private RequestMetadata _requestMetadataField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public RequestMetadata RequestMetadata {
            get {
                return this._requestMetadataField;
            }
            set {
                this._requestMetadataField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleArrivalData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleArrivalData {
        
        private string EarTagNumberField;
        
        private System.DateTime EventDateField;
        
        private int VALMELINNumberOriginField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string EarTagNumber {
            get {
                return this.EarTagNumberField;
            }
            set {
                this.EarTagNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime EventDate {
            get {
                return this.EventDateField;
            }
            set {
                this.EventDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int VALMELINNumberOrigin {
            get {
                return this.VALMELINNumberOriginField;
            }
            set {
                this.VALMELINNumberOriginField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="CattleArrivalDataArray", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName="CattleArrivalDataItem")]
    public partial class CattleArrivalDataArray : System.Collections.Generic.List<CattleArrivalData> {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleBirthData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleBirthData {
        
        private string EarTagNumberField;
        
        private System.Nullable<bool> IsMultipleBirthField;
        
        private int RaceColorField;
        
        private int GenderField;
        
        private System.DateTime BirthDateField;
        
        private int RaceField;
        
        private string EarTagNumberFatherField;
        
        private string EarTagNumberMotherField;
        
        private System.Nullable<int> BreedingOrganisationField;
        
        private string NameField;
        
        private System.Nullable<int> BirthProcessField;
        
        private System.Nullable<bool> IsCastratedField;
        
        private System.Nullable<System.DateTime> InseminationDateField;
        
        private string EarTagNumberGeneticMotherField;
        
        private System.Nullable<int> BirthWeightField;
        
        private System.Nullable<bool> IsPassportDesiredField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string EarTagNumber {
            get {
                return this.EarTagNumberField;
            }
            set {
                this.EarTagNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<bool> IsMultipleBirth {
            get {
                return this.IsMultipleBirthField;
            }
            set {
                this.IsMultipleBirthField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int RaceColor {
            get {
                return this.RaceColorField;
            }
            set {
                this.RaceColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public int Gender {
            get {
                return this.GenderField;
            }
            set {
                this.GenderField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public System.DateTime BirthDate {
            get {
                return this.BirthDateField;
            }
            set {
                this.BirthDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int Race {
            get {
                return this.RaceField;
            }
            set {
                this.RaceField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public string EarTagNumberFather {
            get {
                return this.EarTagNumberFatherField;
            }
            set {
                this.EarTagNumberFatherField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public string EarTagNumberMother {
            get {
                return this.EarTagNumberMotherField;
            }
            set {
                this.EarTagNumberMotherField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public System.Nullable<int> BreedingOrganisation {
            get {
                return this.BreedingOrganisationField;
            }
            set {
                this.BreedingOrganisationField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public System.Nullable<int> BirthProcess {
            get {
                return this.BirthProcessField;
            }
            set {
                this.BirthProcessField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public System.Nullable<bool> IsCastrated {
            get {
                return this.IsCastratedField;
            }
            set {
                this.IsCastratedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public System.Nullable<System.DateTime> InseminationDate {
            get {
                return this.InseminationDateField;
            }
            set {
                this.InseminationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public string EarTagNumberGeneticMother {
            get {
                return this.EarTagNumberGeneticMotherField;
            }
            set {
                this.EarTagNumberGeneticMotherField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
        public System.Nullable<int> BirthWeight {
            get {
                return this.BirthWeightField;
            }
            set {
                this.BirthWeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=15)]
        public System.Nullable<bool> IsPassportDesired {
            get {
                return this.IsPassportDesiredField;
            }
            set {
                this.IsPassportDesiredField = value;
            }
        }
    }
}
