namespace VALMELIN.AnimalTracing.DeformationDataObjects
{
    using System.Collections.Generic;
    using VALMELIN.AnimalTracing;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCodesResponse", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class GetCodesResponse
    {
        private CodesResult GetCodesResultField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public CodesResult GetCodesResult
        {
            get
            {
                return this.GetCodesResultField;
            }
            set
            {
                this.GetCodesResultField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCodes", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class GetCodes
    {
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public string p_ManufacturerKey;

        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int p_LCID;

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string p_Type;
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CodesResult", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class CodesResult
    {
        private ProcessingResult ResultField;
        private CodeArray CodesField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ProcessingResult Result
        {
            get
            {
                return this.ResultField;
            }
            set
            {
                this.ResultField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public CodeArray Codes
        {
            get
            {
                return this.CodesField;
            }
            set
            {
                this.CodesField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="CodeArray", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1", ItemName="CodeItem")]
    public class CodeArray : List<CodeItem>
    {
        
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Code", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class CodeItem
    {
        private int KeyField;
        private string Text_deField;
        private string Text_frField;
        private string Text_itField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=0)]
        public int Key
        {
            get
            {
                return this.KeyField;
            }
            set
            {
                this.KeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string Text_de
        {
            get
            {
                return this.Text_deField;
            }
            set
            {
                this.Text_deField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string Text_fr
        {
            get
            {
                return this.Text_frField;
            }
            set
            {
                this.Text_frField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string Text_it
        {
            get
            {
                return this.Text_itField;
            }
            set
            {
                this.Text_itField = value;
            }
        }
    }
}
