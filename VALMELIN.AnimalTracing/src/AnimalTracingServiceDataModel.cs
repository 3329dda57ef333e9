namespace VALMELIN.AnimalTracing
{
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

            /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleDeathBirthData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleDeathBirthData {
        
        private int deathBirthTimeField;
        
        private System.Nullable<bool> isMultipleBirthField;
        
        private int raceColorField;
        
        private int genderField;
        
        private System.DateTime birthDateField;
        
        private int raceField;
        
        private string earTagNumberFatherField;
        
        private string earTagNumberMotherField;
        
        private System.Nullable<int> breedingOrganisationField;
        
        private string nameField;
        
        private System.Nullable<int> birthProcessField;
        
        private System.Nullable<bool> isCastratedField;
        
        private System.Nullable<System.DateTime> inseminationDateField;
        
        private string earTagNumberGeneticMotherField;
        
        private System.Nullable<int> birthWeightField;
        
        private System.Nullable<bool> isPassportDesiredField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public int DeathBirthTime {
            get {
                return this.deathBirthTimeField;
            }
            set {
                this.deathBirthTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public System.Nullable<bool> IsMultipleBirth {
            get {
                return this.isMultipleBirthField;
            }
            set {
                this.isMultipleBirthField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public int RaceColor {
            get {
                return this.raceColorField;
            }
            set {
                this.raceColorField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public int Gender {
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public System.DateTime BirthDate {
            get {
                return this.birthDateField;
            }
            set {
                this.birthDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int Race {
            get {
                return this.raceField;
            }
            set {
                this.raceField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public string EarTagNumberFather {
            get {
                return this.earTagNumberFatherField;
            }
            set {
                this.earTagNumberFatherField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public string EarTagNumberMother {
            get {
                return this.earTagNumberMotherField;
            }
            set {
                this.earTagNumberMotherField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public System.Nullable<int> BreedingOrganisation {
            get {
                return this.breedingOrganisationField;
            }
            set {
                this.breedingOrganisationField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public System.Nullable<int> BirthProcess {
            get {
                return this.birthProcessField;
            }
            set {
                this.birthProcessField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public System.Nullable<bool> IsCastrated {
            get {
                return this.isCastratedField;
            }
            set {
                this.isCastratedField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public System.Nullable<System.DateTime> InseminationDate {
            get {
                return this.inseminationDateField;
            }
            set {
                this.inseminationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public string EarTagNumberGeneticMother {
            get {
                return this.earTagNumberGeneticMotherField;
            }
            set {
                this.earTagNumberGeneticMotherField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
        public System.Nullable<int> BirthWeight {
            get {
                return this.birthWeightField;
            }
            set {
                this.birthWeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=15)]
        public System.Nullable<bool> IsPassportDesired {
            get {
                return this.isPassportDesiredField;
            }
            set {
                this.isPassportDesiredField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleDeathBirthNotificationResult", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleDeathBirthNotificationResult {
        
        private System.Nullable<int> notificationIDField;
        
        private ProcessingResult resultField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> NotificationID {
            get {
                return this.notificationIDField;
            }
            set {
                this.notificationIDField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleDetailData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleDetailData {
        
        private CattleBirthData BirthNotificationDataField;
        
        private string LongNameField;
        
        private System.Nullable<int> RaceFatherField;
        
        private System.Nullable<int> RaceColorFatherField;
        
        private string NameFatherField;
        
        private int RaceMotherField;
        
        private int RaceColorMotherField;
        
        private string NameMotherField;
        
        private IntArray DeformationsField;
        
        private System.Nullable<System.DateTime> DeathDateField;
        
        private string BvdStateField;
        
        private string BtStateField;
        
        private System.Nullable<int> CattleTypeOfUseField;
        
        private System.Nullable<System.DateTime> TypeOfUseDateField;
        
        private System.Nullable<System.DateTime> FirstCalvingDateField;
        
        private System.Nullable<int> CurrentHusbandryField;
        
        private System.Nullable<int> AllYearHusbandryField;
        
        private System.Nullable<int> PendulumHusbandryField;
        
        private string BeefinessField;
        
        private string SlaughterCategoryField;
        
        private string FatTissueField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public CattleBirthData BirthNotificationData {
            get {
                return this.BirthNotificationDataField;
            }
            set {
                this.BirthNotificationDataField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string LongName {
            get {
                return this.LongNameField;
            }
            set {
                this.LongNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> RaceFather {
            get {
                return this.RaceFatherField;
            }
            set {
                this.RaceFatherField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public System.Nullable<int> RaceColorFather {
            get {
                return this.RaceColorFatherField;
            }
            set {
                this.RaceColorFatherField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string NameFather {
            get {
                return this.NameFatherField;
            }
            set {
                this.NameFatherField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int RaceMother {
            get {
                return this.RaceMotherField;
            }
            set {
                this.RaceMotherField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public int RaceColorMother {
            get {
                return this.RaceColorMotherField;
            }
            set {
                this.RaceColorMotherField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public string NameMother {
            get {
                return this.NameMotherField;
            }
            set {
                this.NameMotherField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public IntArray Deformations {
            get {
                return this.DeformationsField;
            }
            set {
                this.DeformationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public System.Nullable<System.DateTime> DeathDate {
            get {
                return this.DeathDateField;
            }
            set {
                this.DeathDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public string BvdState {
            get {
                return this.BvdStateField;
            }
            set {
                this.BvdStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public string BtState {
            get {
                return this.BtStateField;
            }
            set {
                this.BtStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public System.Nullable<int> CattleTypeOfUse {
            get {
                return this.CattleTypeOfUseField;
            }
            set {
                this.CattleTypeOfUseField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public System.Nullable<System.DateTime> TypeOfUseDate {
            get {
                return this.TypeOfUseDateField;
            }
            set {
                this.TypeOfUseDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
        public System.Nullable<System.DateTime> FirstCalvingDate {
            get {
                return this.FirstCalvingDateField;
            }
            set {
                this.FirstCalvingDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=15)]
        public System.Nullable<int> CurrentHusbandry {
            get {
                return this.CurrentHusbandryField;
            }
            set {
                this.CurrentHusbandryField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=16)]
        public System.Nullable<int> AllYearHusbandry {
            get {
                return this.AllYearHusbandryField;
            }
            set {
                this.AllYearHusbandryField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=17)]
        public System.Nullable<int> PendulumHusbandry {
            get {
                return this.PendulumHusbandryField;
            }
            set {
                this.PendulumHusbandryField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=18)]
        public string Beefiness {
            get {
                return this.BeefinessField;
            }
            set {
                this.BeefinessField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=19)]
        public string SlaughterCategory {
            get {
                return this.SlaughterCategoryField;
            }
            set {
                this.SlaughterCategoryField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=20)]
        public string FatTissue {
            get {
                return this.FatTissueField;
            }
            set {
                this.FatTissueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleDetailDataV2", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleDetailDataV2 : CattleDetailData {
        
        private System.Nullable<decimal> LValueField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> LValue {
            get {
                return this.LValueField;
            }
            set {
                this.LValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleDetailResult", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleDetailResult {
        
        private ProcessingResult ResultField;
        
        private CattleDetailData CattleDetailField;
        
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
        public CattleDetailData CattleDetail {
            get {
                return this.CattleDetailField;
            }
            set {
                this.CattleDetailField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleDetailResultV3", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleDetailResultV3 {
        
        private ProcessingResult ResultField;
        
        private CattleDetailData CattleDetailField;
        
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
        public CattleDetailData CattleDetail {
            get {
                return this.CattleDetailField;
            }
            set {
                this.CattleDetailField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleDetailResultV2", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleDetailResultV2 {
        
        private ProcessingResult ResultField;
        
        private CattleDetailDataV2 CattleDetailField;
        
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
        public CattleDetailDataV2 CattleDetail {
            get {
                return this.CattleDetailField;
            }
            set {
                this.CattleDetailField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleEarTagData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleEarTagData {
        
        private string EarTagNumberField;
        
        private System.DateTime OrderDateField;
        
        private int EarTagStateField;
        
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
        public System.DateTime OrderDate {
            get {
                return this.OrderDateField;
            }
            set {
                this.OrderDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public int EarTagState {
            get {
                return this.EarTagStateField;
            }
            set {
                this.EarTagStateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="CattleEarTagDataArray", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName="CattleEarTagDataItem")]
    public partial class CattleEarTagDataArray : System.Collections.Generic.List<CattleEarTagData> {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleHistoryResult", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleHistoryResult {
        
        private ProcessingResult ResultField;
        
        private string EarTagNumberField;
        
        private System.Nullable<int> RemainingQuotaField;
        
        private int CattleHistoryStateField;
        
        private CattleStayDataArray CattleStaysField;
        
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
        public string EarTagNumber {
            get {
                return this.EarTagNumberField;
            }
            set {
                this.EarTagNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public System.Nullable<int> RemainingQuota {
            get {
                return this.RemainingQuotaField;
            }
            set {
                this.RemainingQuotaField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public int CattleHistoryState {
            get {
                return this.CattleHistoryStateField;
            }
            set {
                this.CattleHistoryStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public CattleStayDataArray CattleStays {
            get {
                return this.CattleStaysField;
            }
            set {
                this.CattleStaysField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleHistoryResultV3", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleHistoryResultV3 {
        
        private ProcessingResult ResultField;
        
        private string EarTagNumberField;
        
        private int CattleHistoryStateField;
        
        private CattleStayDataArrayV3 CattleStaysField;
        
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
        public string EarTagNumber {
            get {
                return this.EarTagNumberField;
            }
            set {
                this.EarTagNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public int CattleHistoryState {
            get {
                return this.CattleHistoryStateField;
            }
            set {
                this.CattleHistoryStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public CattleStayDataArrayV3 CattleStays {
            get {
                return this.CattleStaysField;
            }
            set {
                this.CattleStaysField = value;
            }
        }
    }
}
