using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Diagnostics;

namespace VALMELIN.AnimalTracing {
    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DebuggerStepThrough()]
    [DataContractAttribute(Name="GeneraResult", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class GeneraResult {
        
        [DataMemberAttribute(Order=(0))]
        public ProcessingResult Result {
            get;
            set;
        }

        [DataMemberAttribute(Order=(1))]
        public IntArray Genera {
            get;
            set;
        }
    }
}
