using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Diagnostics;

namespace VALMELIN.AnimalTracing {
    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DebuggerStepThrough()]
    [DataContractAttribute(Name="GetAnimalHusbandryAddress", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class GetAnimalHusbandryAddress {
        
        [DataMemberAttribute(Order=(0))]
        public string p_ManufacturerKey {
            get;
            set;
        }

        [DataMemberAttribute(Order=(1))]
        public int p_LCID {
            get;
            set;
        }

        [DataMemberAttribute(Order=(2))]
        public int p_VALMELINNumber {
            get;
            set;
        }
    }
}
