#pragma warning disable 1591

namespace VALMELIN.AnimalTracing {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CheckCattlePotentialPregnancyResponse", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class CheckCattlePotentialPregnancyResponse {
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public CheckCattlePotentialPregnancyResult CheckCattlePotentialPregnancyResult { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CheckCattlePotentialPregnancyResponseCheckCattlePotentialPregnancyResult", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class CheckCattlePotentialPregnancyResult {
        
        private ProcessingResult resultField;
        
        private string eartagNumberField;
        
        private System.Nullable<bool> cattlePotentialPregnancyStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public ProcessingResult Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public string EartagNumber {
            get {
                return this.eartagNumberField;
            }
            set {
                this.eartagNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.Nullable<bool> CattlePotentialPregnancyState {
            get {
                return this.cattlePotentialPregnancyStateField;
            }
            set {
                this.cattlePotentialPregnancyStateField = value;
            }
        }
    }
}
