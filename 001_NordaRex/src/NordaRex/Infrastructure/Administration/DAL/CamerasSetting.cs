namespace NordaRex.Infrastructure.Administration.DAL
{
    using System;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CamerasSetting", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CamerasSetting
    {
        
        private int idField;
        
        private int requestIDField;
        
        private string cameraIDField;
        
        private string uRLField;
        
        private string autoSnapshotIntlField;
        
        private string triggersField;
        
        private Nullable<int> cameraURLTemplateIDField;
        
        private string iPField;
        
        private string portField;
        
        private string usrField;
        
        private string passField;
        
        private Nullable<int> camIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RequestID
        {
            get
            {
                return this.requestIDField;
            }
            set
            {
                this.requestIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public string CameraID
        {
            get
            {
                return this.cameraIDField;
            }
            set
            {
                this.cameraIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string URL
        {
            get
            {
                return this.uRLField;
            }
            set
            {
                this.uRLField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public string AutoSnapshotIntl
        {
            get
            {
                return this.autoSnapshotIntlField;
            }
            set
            {
                this.autoSnapshotIntlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string Triggers
        {
            get
            {
                return this.triggersField;
            }
            set
            {
                this.triggersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public Nullable<int> CameraURLTemplateID
        {
            get
            {
                return this.cameraURLTemplateIDField;
            }
            set
            {
                this.cameraURLTemplateIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string IP
        {
            get
            {
                return this.iPField;
            }
            set
            {
                this.iPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string Port
        {
            get
            {
                return this.portField;
            }
            set
            {
                this.portField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public string Usr
        {
            get
            {
                return this.usrField;
            }
            set
            {
                this.usrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public string Pass
        {
            get
            {
                return this.passField;
            }
            set
            {
                this.passField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public Nullable<int> CamID
        {
            get
            {
                return this.camIDField;
            }
            set
            {
                this.camIDField = value;
            }
        }
    }
}
