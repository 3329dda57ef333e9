using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Diagnostics;

namespace VALMELIN.AnimalTracing {
    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DebuggerStepThrough()]
    [DataContractAttribute(Name="GetAnimalHusbandryAddressResponse", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class GetAnimalHusbandryAddressResponse {
        
        [DataMemberAttribute(IsRequired=true)]
        public AnimalHusbandryAddressResult GetAnimalHusbandryAddressResult {
            get;
            set;
        }
    }
}
