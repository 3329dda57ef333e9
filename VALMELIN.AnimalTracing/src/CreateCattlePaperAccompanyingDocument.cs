#pragma warning disable 1591

namespace VALMELIN.AnimalTracing {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateCattlePaperAccompanyingDocument", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class CreateCattlePaperAccompanyingDocument {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public CreateCattlePaperAccompanyingDocumentRequest p_CreateCattlePaperAccompanyingDocumentRequest;
    }
}
