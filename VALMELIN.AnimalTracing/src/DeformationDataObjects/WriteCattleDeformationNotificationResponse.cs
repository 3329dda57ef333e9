namespace VALMELIN.AnimalTracing.DeformationDataObjects
{
    using VALMELIN.AnimalTracing;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WriteCattleDeformationNotificationResponse", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class WriteCattleDeformationNotificationResponse
    {
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public CattleNotificationResult WriteCattleDeformationNotificationResult { get; set; }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WriteCattleDeformationNotification", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class WriteCattleDeformationNotification
    {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string p_ManufacturerKey;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int p_LCID;

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int p_VALMELINNumber;

        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string p_EarTagNumber;

        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int p_DeformationType;
    }
}
