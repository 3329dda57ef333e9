using System;

namespace VALMELIN.AnimalTracing {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleLeavingData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleLeavingData {
        
        private string EarTagNumberField;
        
        private System.DateTime EventDateField;
        
        private int LeavingReasonField;
        
        private System.Nullable<int> MainLeavingReasonBreedingField;
        
        private System.Nullable<int> SecondLeavingReasonBreedingField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string EarTagNumber {
            get {
                return this.EarTagNumberField;
            }
            set {
                this.EarTagNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime EventDate {
            get {
                return this.EventDateField;
            }
            set {
                this.EventDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int LeavingReason {
            get {
                return this.LeavingReasonField;
            }
            set {
                this.LeavingReasonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> MainLeavingReasonBreeding {
            get {
                return this.MainLeavingReasonBreedingField;
            }
            set {
                this.MainLeavingReasonBreedingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> SecondLeavingReasonBreeding {
            get {
                return this.SecondLeavingReasonBreedingField;
            }
            set {
                this.SecondLeavingReasonBreedingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="CattleLeavingDataArray", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName="CattleLeavingDataItem")]
    public partial class CattleLeavingDataArray : System.Collections.Generic.List<CattleLeavingData> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="CattleLivestockDataArrayV2", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName="CattleLivestockDataItem")]
    public partial class CattleLivestockDataArrayV2 : System.Collections.Generic.List<CattleLivestockDataV2> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleLivestockDataV2", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleLivestockDataV2 {
        
        private string EarTagNumberField;
        
        private string NameField;
        
        private System.Nullable<int> GenderField;
        
        private System.Nullable<System.DateTime> BirthDateField;
        
        private System.Nullable<int> RaceField;
        
        private System.Nullable<int> RaceColorField;
        
        private System.Nullable<System.DateTime> ArrivalDateField;
        
        private System.Nullable<System.DateTime> LeavingDateField;
        
        private System.Nullable<int> PendulumHusbandryField;
        
        private string BvdStateField;
        
        private string BtStateField;
        
        private System.Nullable<int> CattleTypeOfUseField;
        
        private System.Nullable<System.DateTime> TypeOfUseDateField;
        
        private System.Nullable<System.DateTime> FirstCalvingDateField;
        
        private int CattleHistoryStateField;
        
        private System.Nullable<System.DateTime> LastCalvingDateField;
        
        private System.Nullable<int> BreedingStatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string EarTagNumber {
            get {
                return this.EarTagNumberField;
            }
            set {
                this.EarTagNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public System.Nullable<int> Gender {
            get {
                return this.GenderField;
            }
            set {
                this.GenderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public System.Nullable<System.DateTime> BirthDate {
            get {
                return this.BirthDateField;
            }
            set {
                this.BirthDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public System.Nullable<int> Race {
            get {
                return this.RaceField;
            }
            set {
                this.RaceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public System.Nullable<int> RaceColor {
            get {
                return this.RaceColorField;
            }
            set {
                this.RaceColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public System.Nullable<System.DateTime> ArrivalDate {
            get {
                return this.ArrivalDateField;
            }
            set {
                this.ArrivalDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public System.Nullable<System.DateTime> LeavingDate {
            get {
                return this.LeavingDateField;
            }
            set {
                this.LeavingDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public System.Nullable<int> PendulumHusbandry {
            get {
                return this.PendulumHusbandryField;
            }
            set {
                this.PendulumHusbandryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public string BvdState {
            get {
                return this.BvdStateField;
            }
            set {
                this.BvdStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public string BtState {
            get {
                return this.BtStateField;
            }
            set {
                this.BtStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public System.Nullable<int> CattleTypeOfUse {
            get {
                return this.CattleTypeOfUseField;
            }
            set {
                this.CattleTypeOfUseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public System.Nullable<System.DateTime> TypeOfUseDate {
            get {
                return this.TypeOfUseDateField;
            }
            set {
                this.TypeOfUseDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public System.Nullable<System.DateTime> FirstCalvingDate {
            get {
                return this.FirstCalvingDateField;
            }
            set {
                this.FirstCalvingDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
        public int CattleHistoryState {
            get {
                return this.CattleHistoryStateField;
            }
            set {
                this.CattleHistoryStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=15)]
        public System.Nullable<System.DateTime> LastCalvingDate {
            get {
                return this.LastCalvingDateField;
            }
            set {
                this.LastCalvingDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=false, Order=16)]
        public System.Nullable<int> BreedingStatus {
            get {
                return this.BreedingStatusField;
            }
            set {
                this.BreedingStatusField = value;
            }
        }
        
        // Comparison methods used for sorting the lists.
        static public int MainNumberComparison( CattleLivestockDataV2 x, CattleLivestockDataV2 y )
        {
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (y == null)
                {
                    return 1;
                }
            }
            string xs = null;
            string ys = null;
            if( x.EarTagNumber != null )
            {
                xs = x.EarTagNumber.Replace( ".", "" );
            }
            if( y.EarTagNumber != null )
            {
                ys = y.EarTagNumber.Replace( ".", "" );
            }
            if ( xs == null || xs.Length < 5 )
            {
                if (ys == null || ys.Length < 5)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (ys == null || ys.Length < 5)
                {
                    return 1;
                }
            }
            string xcs = xs.Substring(xs.Length - 5, 4);
            string ycs = ys.Substring(ys.Length - 5, 4);
            return String.Compare(xcs, ycs);        
        }

        static public int NameComparison(CattleLivestockDataV2 x, CattleLivestockDataV2 y)
        {
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (y == null)
                {
                    return 1;
                }
            }
            string xs = x.Name;
            string ys = y.Name;
            if (xs == null)
            {
                if (ys == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (ys == null)
                {
                    return 1;
                }
            }
            return String.Compare(xs, ys);            
        }

        static public int AgeComparison(CattleLivestockDataV2 x, CattleLivestockDataV2 y)
        {
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (y == null)
                {
                    return 1;
                }
            }
            string xs = x.Name ?? String.Empty;
            string ys = y.Name ?? String.Empty;
            if (xs == null)
            {
                if (ys == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (ys == null)
                {
                    return 1;
                }
            }

            DateTime xd = DateTime.MinValue;
            DateTime yd = DateTime.MinValue;
            if ( x.BirthDate != null )
            {
                xd = x.BirthDate.Value;
            }
            if ( y.BirthDate != null )
            {
                yd = y.BirthDate.Value;
            }
            if (xd == DateTime.MinValue)
            {
                if (yd == DateTime.MinValue)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (yd == DateTime.MinValue)
                {
                    return 1;
                }
            }
            return DateTime.Compare(xd, yd);            
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleLivestockResultV2", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleLivestockResultV2 {
        
        private ProcessingResult ResultField;
        
        private int VALMELINNumberField;
        
        private CattleLivestockDataArrayV2 ResultdetailsField;
        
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
        public int VALMELINNumber {
            get {
                return this.VALMELINNumberField;
            }
            set {
                this.VALMELINNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public CattleLivestockDataArrayV2 Resultdetails {
            get {
                return this.ResultdetailsField;
            }
            set {
                this.ResultdetailsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleNotificationRequest", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleNotificationRequest {
        
        private string EarTagNumberField;
        
        private int VALMELINNumberField;
        
        private System.DateTime EventDateField;
        
        private string ManufacturerKeyField;
        
        private int LCIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public string ManufacturerKey {
            get {
                return this.ManufacturerKeyField;
            }
            set {
                this.ManufacturerKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public int LCID {
            get {
                return this.LCIDField;
            }
            set {
                this.LCIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public int VALMELINNumber {
            get {
                return this.VALMELINNumberField;
            }
            set {
                this.VALMELINNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=false, Order=3)]
        public string EarTagNumber {
            get {
                return this.EarTagNumberField;
            }
            set {
                this.EarTagNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public System.DateTime EventDate {
            get {
                return this.EventDateField;
            }
            set {
                this.EventDateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleNotificationResult", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleNotificationResult {
        
        private string EarTagNumberField;
        
        private System.Nullable<int> NotificationIDField;
        
        private ProcessingResult ResultField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string EarTagNumber {
            get {
                return this.EarTagNumberField;
            }
            set {
                this.EarTagNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> NotificationID {
            get {
                return this.NotificationIDField;
            }
            set {
                this.NotificationIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ProcessingResult Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="CattleNotificationResultArray", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName="CattleNotificationResultItem")]
    public partial class CattleNotificationResultArray : System.Collections.Generic.List<CattleNotificationResult> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleOffspringDataItem", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleOffspringDataItem {
        
        private string earTagNumberField;
        
        private System.Nullable<System.DateTime> birthDateField;
        
        private System.Nullable<int> genderField;
        
        private string nameField;
        
        private System.Nullable<int> raceField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public string EarTagNumber {
            get {
                return this.earTagNumberField;
            }
            set {
                this.earTagNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public System.Nullable<System.DateTime> BirthDate {
            get {
                return this.birthDateField;
            }
            set {
                this.birthDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public System.Nullable<int> Gender {
            get {
                return this.genderField;
            }
            set {
                this.genderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public System.Nullable<int> Race {
            get {
                return this.raceField;
            }
            set {
                this.raceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleStateDataV2", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleStateDataV2 {
        
        private string EarTagNumberField;
        
        private string NameField;
        
        private string BvdStateField;
        
        private int CattleHistoryStateField;
        
        private System.Nullable<System.DateTime> CattleBirthDateField;
        
        private System.Nullable<int> CattleAgeInDaysField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string EarTagNumber {
            get {
                return this.EarTagNumberField;
            }
            set {
                this.EarTagNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string BvdState {
            get {
                return this.BvdStateField;
            }
            set {
                this.BvdStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public int CattleHistoryState {
            get {
                return this.CattleHistoryStateField;
            }
            set {
                this.CattleHistoryStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public System.Nullable<System.DateTime> CattleBirthDate {
            get {
                return this.CattleBirthDateField;
            }
            set {
                this.CattleBirthDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public System.Nullable<int> CattleAgeInDays {
            get {
                return this.CattleAgeInDaysField;
            }
            set {
                this.CattleAgeInDaysField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleStateExternalResultV2", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleStateExternalResultV2 {
        
        private ProcessingResult ResultField;
        
        private CattleStateDataV2 CattleStateField;
        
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
        public CattleStateDataV2 CattleState {
            get {
                return this.CattleStateField;
            }
            set {
                this.CattleStateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleStayData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleStayData {
        
        private System.DateTime ArrivalDateField;
        
        private System.DateTime ArrivalNotificationDateField;
        
        private int ArrivalNotificationTypeField;
        
        private string CountryOriginField;
        
        private System.Nullable<int> VALMELINNumberOriginField;
        
        private int VALMELINNumberStayField;
        
        private string StayAddressField;
        
        private System.Nullable<System.DateTime> LeavingDateField;
        
        private System.Nullable<System.DateTime> LeavingNotificationDateField;
        
        private System.Nullable<int> LeavingNotificationTypeField;
        
        private int CattleStayStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime ArrivalDate {
            get {
                return this.ArrivalDateField;
            }
            set {
                this.ArrivalDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime ArrivalNotificationDate {
            get {
                return this.ArrivalNotificationDateField;
            }
            set {
                this.ArrivalNotificationDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int ArrivalNotificationType {
            get {
                return this.ArrivalNotificationTypeField;
            }
            set {
                this.ArrivalNotificationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string CountryOrigin {
            get {
                return this.CountryOriginField;
            }
            set {
                this.CountryOriginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> VALMELINNumberOrigin {
            get {
                return this.VALMELINNumberOriginField;
            }
            set {
                this.VALMELINNumberOriginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int VALMELINNumberStay {
            get {
                return this.VALMELINNumberStayField;
            }
            set {
                this.VALMELINNumberStayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public string StayAddress {
            get {
                return this.StayAddressField;
            }
            set {
                this.StayAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public System.Nullable<System.DateTime> LeavingDate {
            get {
                return this.LeavingDateField;
            }
            set {
                this.LeavingDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public System.Nullable<System.DateTime> LeavingNotificationDate {
            get {
                return this.LeavingNotificationDateField;
            }
            set {
                this.LeavingNotificationDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public System.Nullable<int> LeavingNotificationType {
            get {
                return this.LeavingNotificationTypeField;
            }
            set {
                this.LeavingNotificationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public int CattleStayState {
            get {
                return this.CattleStayStateField;
            }
            set {
                this.CattleStayStateField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CattleStayDataV3", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CattleStayDataV3 {
        
        private System.DateTime ArrivalDateField;
        
        private System.DateTime ArrivalNotificationDateField;
        
        private int ArrivalNotificationTypeField;
        
        private string CountryOriginField;
        
        private System.Nullable<int> VALMELINNumberOriginField;
        
        private int VALMELINNumberStayField;
        
        private System.Nullable<System.DateTime> LeavingDateField;
        
        private System.Nullable<System.DateTime> LeavingNotificationDateField;
        
        private System.Nullable<int> LeavingNotificationTypeField;
        
        private int CattleStayStateField;
        
        private string AnimalHusbandryNameField;
        
        private string StreetField;
        
        private System.Nullable<int> ZipCodeField;
        
        private string CityField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public System.DateTime ArrivalDate {
            get {
                return this.ArrivalDateField;
            }
            set {
                this.ArrivalDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public System.DateTime ArrivalNotificationDate {
            get {
                return this.ArrivalNotificationDateField;
            }
            set {
                this.ArrivalNotificationDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public int ArrivalNotificationType {
            get {
                return this.ArrivalNotificationTypeField;
            }
            set {
                this.ArrivalNotificationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string CountryOrigin {
            get {
                return this.CountryOriginField;
            }
            set {
                this.CountryOriginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public System.Nullable<int> VALMELINNumberOrigin {
            get {
                return this.VALMELINNumberOriginField;
            }
            set {
                this.VALMELINNumberOriginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int VALMELINNumberStay {
            get {
                return this.VALMELINNumberStayField;
            }
            set {
                this.VALMELINNumberStayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public string AnimalHusbandryName {
            get {
                return this.AnimalHusbandryNameField;
            }
            set {
                this.AnimalHusbandryNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public string Street {
            get {
                return this.StreetField;
            }
            set {
                this.StreetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public System.Nullable<int> ZipCode {
            get {
                return this.ZipCodeField;
            }
            set {
                this.ZipCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public string City {
            get {
                return this.CityField;
            }
            set {
                this.CityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public System.Nullable<System.DateTime> LeavingDate {
            get {
                return this.LeavingDateField;
            }
            set {
                this.LeavingDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public System.Nullable<System.DateTime> LeavingNotificationDate {
            get {
                return this.LeavingNotificationDateField;
            }
            set {
                this.LeavingNotificationDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public System.Nullable<int> LeavingNotificationType {
            get {
                return this.LeavingNotificationTypeField;
            }
            set {
                this.LeavingNotificationTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public int CattleStayState {
            get {
                return this.CattleStayStateField;
            }
            set {
                this.CattleStayStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
        public int Area { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="CattleStayDataArray", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName="CattleStayDataItem")]
    public partial class CattleStayDataArray : System.Collections.Generic.List<CattleStayData> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="CattleStayDataArrayV3", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName="CattleStayDataItemV3")]
    public partial class CattleStayDataArrayV3 : System.Collections.Generic.List<CattleStayDataV3> {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CheckCattlePotentialPregnancy", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CheckCattlePotentialPregnancy {

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public CheckCattlePotentialPregnancyRequest CheckCattlePotentialPregnancyRequest { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CheckCattlePotentialPregnancyRequest", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class CheckCattlePotentialPregnancyRequest {
        
        private RequestMetadata requestMetadataField;
        
        private uint valmeLinNumberField;
        
        private string eartagNumberField;
        
        private System.DateTime transportDateField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public RequestMetadata RequestMetadata {
            get {
                return this.requestMetadataField;
            }
            set {
                this.requestMetadataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public uint VALMELINNumber {
            get {
                return this.valmeLinNumberField;
            }
            set {
                this.valmeLinNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string EartagNumber {
            get {
                return this.eartagNumberField;
            }
            set {
                this.eartagNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public System.DateTime TransportDate {
            get {
                return this.transportDateField;
            }
            set {
                this.transportDateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RequestMetadata", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public partial class RequestMetadata {
        
        private string manufacturerKeyField;
        
        private ushort lCIDField;
        
        private string appNameField;
        
        private string appVersionField;
        
        private string operatingSystemField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public string ManufacturerKey {
            get {
                return this.manufacturerKeyField;
            }
            set {
                this.manufacturerKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public ushort LCID {
            get {
                return this.lCIDField;
            }
            set {
                this.lCIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string AppName {
            get {
                return this.appNameField;
            }
            set {
                this.appNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string AppVersion {
            get {
                return this.appVersionField;
            }
            set {
                this.appVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string OperatingSystem {
            get {
                return this.operatingSystemField;
            }
            set {
                this.operatingSystemField = value;
            }
        }
    }
}
