namespace NordaRex.Common.Administration.BLL {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceAlarmSettings", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public partial class DeviceAlarmSettings : object {
        
        private System.Nullable<int> COM1BaudField;
        
        private System.Nullable<EventTypesEnum> COM1EventField;
        
        private string COM1ModeField;
        
        private System.Nullable<TunnelTypesEnum> COM1TunnelField;
        
        private System.Nullable<int> COM2BaudField;
        
        private System.Nullable<EventTypesEnum> COM2EventField;
        
        private string COM2ModeField;
        
        private System.Nullable<TunnelTypesEnum> COM2TunnelField;
        
        private System.Nullable<int> COM3BaudField;
        
        private System.Nullable<EventTypesEnum> COM3EventField;
        
        private string COM3ModeField;
        
        private System.Nullable<TunnelTypesEnum> COM3TunnelField;
        
        private bool OnlineField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> COM1Baud {
            get {
                return this.COM1BaudField;
            }
            set {
                this.COM1BaudField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<EventTypesEnum> COM1Event {
            get {
                return this.COM1EventField;
            }
            set {
                this.COM1EventField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string COM1Mode {
            get {
                return this.COM1ModeField;
            }
            set {
                this.COM1ModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<TunnelTypesEnum> COM1Tunnel {
            get {
                return this.COM1TunnelField;
            }
            set {
                this.COM1TunnelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> COM2Baud {
            get {
                return this.COM2BaudField;
            }
            set {
                this.COM2BaudField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<EventTypesEnum> COM2Event {
            get {
                return this.COM2EventField;
            }
            set {
                this.COM2EventField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string COM2Mode {
            get {
                return this.COM2ModeField;
            }
            set {
                this.COM2ModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<TunnelTypesEnum> COM2Tunnel {
            get {
                return this.COM2TunnelField;
            }
            set {
                this.COM2TunnelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> COM3Baud {
            get {
                return this.COM3BaudField;
            }
            set {
                this.COM3BaudField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<EventTypesEnum> COM3Event {
            get {
                return this.COM3EventField;
            }
            set {
                this.COM3EventField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string COM3Mode {
            get {
                return this.COM3ModeField;
            }
            set {
                this.COM3ModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<TunnelTypesEnum> COM3Tunnel {
            get {
                return this.COM3TunnelField;
            }
            set {
                this.COM3TunnelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Online {
            get {
                return this.OnlineField;
            }
            set {
                this.OnlineField = value;
            }
        }
    }
}
