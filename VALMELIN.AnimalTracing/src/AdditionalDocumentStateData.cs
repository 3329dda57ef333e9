using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ServiceModel;
using System.Diagnostics;

namespace VALMELIN.AnimalTracing {
    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [Serializable]
    [DebuggerStepThrough()]
    [DataContractAttribute(Name="AdditionalDocumentStateData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class AdditionalDocumentStateData :
              object,
              System.Runtime.Serialization.IExtensibleDataObject,
              INotifyPropertyChanged {
        [NonSerialized()]
        private ExtensionDataObject extensionDataField;

        private EnumAdditionalDocumentState AdditionalDocumentStateField;

        private string AdditionalDocumentStateTextField;

        [Browsable(false)]
        public ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [DataMemberAttribute(IsRequired=true)]
        public EnumAdditionalDocumentState AdditionalDocumentState {
            get {
                return this.AdditionalDocumentStateField;
            }
            set {
                if ((this.AdditionalDocumentStateField.Equals(value)==false)) {
                    this.AdditionalDocumentStateField = value;
                    this.RaisePropertyChanged("AdditionalDocumentState");
                }
            }
        }

        [DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public string AdditionalDocumentStateText {
            get {
                return this.AdditionalDocumentStateTextField;
            }
            set {
                if ((object.ReferenceEquals(this.AdditionalDocumentStateTextField, value) != true)) {
                    this.AdditionalDocumentStateTextField = value;
                    this.RaisePropertyChanged("AdditionalDocumentStateText");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
