namespace NordaRex.Infrastructure.Administration.DAL {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CamerasSettingsConfirmed", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration" +
        ".DAL")]
    public class CamerasSettingsConfirmed {
        
        private int IDField;
        
        private int RequestIDField;
        
        private string CameraIDField;
        
        private string URLField;
        
        private string AutoSnapshotIntlField;
        
        private string TriggersField;
        
        private System.Nullable<int> CameraURLTemplateIDField;
        
        private string IPField;
        
        private string PortField;
        
        private string UsrField;
        
        private string PassField;
        
        private System.Nullable<int> CamIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RequestID {
            get {
                return this.RequestIDField;
            }
            set {
                this.RequestIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string CameraID {
            get {
                return this.CameraIDField;
            }
            set {
                this.CameraIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string URL {
            get {
                return this.URLField;
            }
            set {
                this.URLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string AutoSnapshotIntl {
            get {
                return this.AutoSnapshotIntlField;
            }
            set {
                this.AutoSnapshotIntlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string Triggers {
            get {
                return this.TriggersField;
            }
            set {
                this.TriggersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public System.Nullable<int> CameraURLTemplateID {
            get {
                return this.CameraURLTemplateIDField;
            }
            set {
                this.CameraURLTemplateIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string IP {
            get {
                return this.IPField;
            }
            set {
                this.IPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string Port {
            get {
                return this.PortField;
            }
            set {
                this.PortField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string Usr {
            get {
                return this.UsrField;
            }
            set {
                this.UsrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string Pass {
            get {
                return this.PassField;
            }
            set {
                this.PassField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public System.Nullable<int> CamID {
            get {
                return this.CamIDField;
            }
            set {
                this.CamIDField = value;
            }
        }
    }
}
