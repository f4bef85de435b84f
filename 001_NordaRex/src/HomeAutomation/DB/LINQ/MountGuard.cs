namespace HomeAutomation.DB.LINQ {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MountGuard", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public class MountGuard : object {
        
        private int IDField;
        
        private int ClientIDField;
        
        private int ControllerIdField;
        
        private int CardIdField;
        
        private System.DateTime StartTimeField;
        
        private System.Nullable<System.DateTime> StopTimeField;
        
        private bool IsActiveField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int ClientID {
            get {
                return this.ClientIDField;
            }
            set {
                this.ClientIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int ControllerId {
            get {
                return this.ControllerIdField;
            }
            set {
                this.ControllerIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int CardId {
            get {
                return this.CardIdField;
            }
            set {
                this.CardIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public System.DateTime StartTime {
            get {
                return this.StartTimeField;
            }
            set {
                this.StartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public System.Nullable<System.DateTime> StopTime {
            get {
                return this.StopTimeField;
            }
            set {
                this.StopTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
            }
        }
    }
}
