namespace NordaRex.Common.Administration.BLL
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotificationChannelV2", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class NotificationChannelV2 : object {
        
        private string AddressField;
        
        private string DescriptionField;
        
        private NordaRex.Common.Administration.BLL.EventTypeSound[] EventTypeSoundArrField;
        
        private string GSMOperatorNameField;
        
        private string IMEIField;
        
        private int IdField;
        
        private string MobileAppNameField;
        
        private int NotificationTypeField;

        private string PhoneIDField;
        
        private string PhoneNoField;
        
        private int PhoneTypeField;
        
        private int PushMobileTypeField;
        
        private System.Guid UserIDField;
        
        private string UserNameField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public EventTypeSound[] EventTypeSoundArr {
            get {
                return this.EventTypeSoundArrField;
            }
            set {
                this.EventTypeSoundArrField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string GSMOperatorName
        {
            get
            {
                return this.GSMOperatorNameField;
            }
            set
            {
                this.GSMOperatorNameField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string MobileAppName {
            get {
                return this.MobileAppNameField;
            }
            set {
                this.MobileAppNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int NotificationType {
            get {
                return this.NotificationTypeField;
            }
            set {
                this.NotificationTypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneID {
            get {
                return this.PhoneIDField;
            }
            set {
                this.PhoneIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneNo {
            get {
                return this.PhoneNoField;
            }
            set {
                this.PhoneNoField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PhoneType {
            get {
                return this.PhoneTypeField;
            }
            set {
                this.PhoneTypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PushMobileType {
            get {
                return this.PushMobileTypeField;
            }
            set {
                this.PushMobileTypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserID {
            get {
                return this.UserIDField;
            }
            set {
                this.UserIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                this.UserNameField = value;
            }
        }
    }
}
