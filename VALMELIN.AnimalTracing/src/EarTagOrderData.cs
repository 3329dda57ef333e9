using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Diagnostics;

namespace VALMELIN.AnimalTracing {
    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [DebuggerStepThrough()]
    [DataContractAttribute(Name="EarTagOrderData", Namespace="http://www.admin.ch/xmlns/Services/evd/Livestock/AnimalTracing/1")]
    public class EarTagOrderData {

        private int NotificationIDField;

        private int EarTagTypeField;

        private int AmountField;

        private bool IsExpressField;

        private int OrderStatusField;

        private System.DateTime OrderStatusDateField;

        private string EarTagNumberFromField;

        private string EarTagNumberToField;

        private string Text1Field;

        private string Text2Field;
        
        [DataMemberAttribute(IsRequired=true)]
        public int NotificationID {
            get {
                return this.NotificationIDField;
            }
            set {
                this.NotificationIDField = value;
            }
        }

        [DataMemberAttribute(IsRequired=true, Order=(1))]
        public int EarTagType {
            get {
                return this.EarTagTypeField;
            }
            set {
                this.EarTagTypeField = value;
            }
        }

        [DataMemberAttribute(IsRequired=true, Order=(2))]
        public int Amount {
            get {
                return this.AmountField;
            }
            set {
                this.AmountField = value;
            }
        }

        [DataMemberAttribute(IsRequired=true, Order=(3))]
        public bool IsExpress {
            get {
                return this.IsExpressField;
            }
            set {
                this.IsExpressField = value;
            }
        }

        [DataMemberAttribute(IsRequired=true, Order=(4))]
        public int OrderStatus {
            get {
                return this.OrderStatusField;
            }
            set {
                this.OrderStatusField = value;
            }
        }

        [DataMemberAttribute(IsRequired=true, Order=(5))]
        public System.DateTime OrderStatusDate {
            get {
                return this.OrderStatusDateField;
            }
            set {
                this.OrderStatusDateField = value;
            }
        }

        [DataMemberAttribute(IsRequired=true, Order=(6))]
        public string EarTagNumberFrom {
            get {
                return this.EarTagNumberFromField;
            }
            set {
                this.EarTagNumberFromField = value;
            }
        }

        [DataMemberAttribute(IsRequired=true, Order=(7))]
        public string EarTagNumberTo {
            get {
                return this.EarTagNumberToField;
            }
            set {
                this.EarTagNumberToField = value;
            }
        }

        [DataMemberAttribute(IsRequired=true, Order=(8))]
        public string Text1 {
            get {
                return this.Text1Field;
            }
            set {
                this.Text1Field = value;
            }
        }

        [DataMemberAttribute(IsRequired=true, Order=(9))]
        public string Text2 {
            get {
                return this.Text2Field;
            }
            set {
                this.Text2Field = value;
            }
        }
    }
}
