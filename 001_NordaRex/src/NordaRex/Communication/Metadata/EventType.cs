namespace NordaRex.Communication.Metadata {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventType", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Communication.Metadata" +
        "")]
    public class EventType {
        
        private bool EditFromMobileAppField;
        
        private int IdField;
        
        private string EventNameField;
        
        private int BaudRateField;
        
        private string ModeField;
        
        private int UDLTypeField;
        
        private bool RemoteControlField;
        
        private bool SaveDTMFSiteNoField;
        
        private bool ZoneStateField;
        
        private bool BypassField;
        
        private bool DTMFDialCodesField;
        
        private int SField;
        
        private SupportedCOMEventType[] SupportedCOMEventTypesField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EditFromMobileApp {
            get {
                return this.EditFromMobileAppField;
            }
            set {
                this.EditFromMobileAppField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string EventName {
            get {
                return this.EventNameField;
            }
            set {
                this.EventNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int BaudRate {
            get {
                return this.BaudRateField;
            }
            set {
                this.BaudRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string Mode {
            get {
                return this.ModeField;
            }
            set {
                this.ModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int UDLType {
            get {
                return this.UDLTypeField;
            }
            set {
                this.UDLTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public bool RemoteControl {
            get {
                return this.RemoteControlField;
            }
            set {
                this.RemoteControlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public bool SaveDTMFSiteNo {
            get {
                return this.SaveDTMFSiteNoField;
            }
            set {
                this.SaveDTMFSiteNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public bool ZoneState {
            get {
                return this.ZoneStateField;
            }
            set {
                this.ZoneStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public bool Bypass {
            get {
                return this.BypassField;
            }
            set {
                this.BypassField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public bool DTMFDialCodes {
            get {
                return this.DTMFDialCodesField;
            }
            set {
                this.DTMFDialCodesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public int S {
            get {
                return this.SField;
            }
            set {
                this.SField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public SupportedCOMEventType[] SupportedCOMEventTypes {
            get {
                return this.SupportedCOMEventTypesField;
            }
            set {
                this.SupportedCOMEventTypesField = value;
            }
        }
    }
}
