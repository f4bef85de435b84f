using System;
namespace NordaRex.Communication.Metadata {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SimCardsHistory", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Communication.Metadata" +
        "")]
    public class SimCardsHistory {
        
        private int IdField;
        
        private int SimCardIdField;
        
        private System.Nullable<System.Guid> OwnerIdField;
        
        private System.Nullable<int> DeviceIdField;
        
        private string GSMOperatorNameField;
        
        private string OwnerField;
        
        private System.Nullable<System.DateTime> ActivationDateField;
        
        private string PhoneNoField;
        
        private string CardNoField;
        
        private string OrigPIN1Field;
        
        private string PIN1Field;
        
        private string PIN2Field;
        
        private string PUK1Field;
        
        private string PUK2Field;
        
        private string APNField;
        
        private string UserNameField;
        
        private string PasswordField;
        
        private string DNSField;
        
        private bool EditableField;
        
        private System.Nullable<System.DateTime> LastEditionField;
        
        private System.Nullable<System.DateTime> VerificationTimeField;
        
        private System.DateTime HistoryDateField;
        
        private bool IsActiveField;
        
        private string CardIPField;
        
        private System.Nullable<int> InitialActivationStatusField;
        
        private System.Nullable<int> SimSlotIdxField;
        
        private System.Nullable<bool> DefaultSimField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SimCardId {
            get {
                return this.SimCardIdField;
            }
            set {
                this.SimCardIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public System.Nullable<System.Guid> OwnerId {
            get {
                return this.OwnerIdField;
            }
            set {
                this.OwnerIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public System.Nullable<int> DeviceId {
            get {
                return this.DeviceIdField;
            }
            set {
                this.DeviceIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string GSMOperatorName {
            get {
                return this.GSMOperatorNameField;
            }
            set {
                this.GSMOperatorNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string Owner {
            get {
                return this.OwnerField;
            }
            set {
                this.OwnerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public System.Nullable<System.DateTime> ActivationDate {
            get {
                return this.ActivationDateField;
            }
            set {
                this.ActivationDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string PhoneNo {
            get {
                return this.PhoneNoField;
            }
            set {
                this.PhoneNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string CardNo {
            get {
                return this.CardNoField;
            }
            set {
                this.CardNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string OrigPIN1 {
            get {
                return this.OrigPIN1Field;
            }
            set {
                this.OrigPIN1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string PIN1 {
            get {
                return this.PIN1Field;
            }
            set {
                this.PIN1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public string PIN2 {
            get {
                return this.PIN2Field;
            }
            set {
                this.PIN2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=12)]
        public string PUK1 {
            get {
                return this.PUK1Field;
            }
            set {
                this.PUK1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=13)]
        public string PUK2 {
            get {
                return this.PUK2Field;
            }
            set {
                this.PUK2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=14)]
        public string APN {
            get {
                return this.APNField;
            }
            set {
                this.APNField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                this.UserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=17)]
        public string DNS {
            get {
                return this.DNSField;
            }
            set {
                this.DNSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=18)]
        public bool Editable {
            get {
                return this.EditableField;
            }
            set {
                this.EditableField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=19)]
        public System.Nullable<System.DateTime> LastEdition {
            get {
                return this.LastEditionField;
            }
            set {
                this.LastEditionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public System.Nullable<System.DateTime> VerificationTime {
            get {
                return this.VerificationTimeField;
            }
            set {
                this.VerificationTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=21)]
        public System.DateTime HistoryDate {
            get {
                return this.HistoryDateField;
            }
            set {
                this.HistoryDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=22)]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=23)]
        public string CardIP {
            get {
                return this.CardIPField;
            }
            set {
                this.CardIPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=24)]
        public System.Nullable<int> InitialActivationStatus {
            get {
                return this.InitialActivationStatusField;
            }
            set {
                this.InitialActivationStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=25)]
        public System.Nullable<int> SimSlotIdx {
            get {
                return this.SimSlotIdxField;
            }
            set {
                this.SimSlotIdxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=26)]
        public System.Nullable<bool> DefaultSim {
            get {
                return this.DefaultSimField;
            }
            set {
                this.DefaultSimField = value;
            }
        }
    }
}
