namespace NordaRex.Infrastructure.Administration.DAL
{
    using System;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="CamerasRequestConfirmed", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class CamerasRequestConfirmed
    {
        
        private int idField;
        
        private string iMEIField;
        
        private System.Guid userIdField;
        
        private System.DateTime arrangeDateField;
        
        private Nullable<System.DateTime> lastAttemptDateField;
        
        private int attemptsField;
        
        private int stateField;
        
        private string endpointURLsField;
        
        private string vERField;
        
        private CamerasSettingsConfirmed[] camerasSettingsConfirmedsField;
        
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
        public string IMEI
        {
            get
            {
                return this.iMEIField;
            }
            set
            {
                this.iMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserId
        {
            get
            {
                return this.userIdField;
            }
            set
            {
                this.userIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public System.DateTime ArrangeDate
        {
            get
            {
                return this.arrangeDateField;
            }
            set
            {
                this.arrangeDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public Nullable<System.DateTime> LastAttemptDate
        {
            get
            {
                return this.lastAttemptDateField;
            }
            set
            {
                this.lastAttemptDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int Attempts
        {
            get
            {
                return this.attemptsField;
            }
            set
            {
                this.attemptsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int State
        {
            get
            {
                return this.stateField;
            }
            set
            {
                this.stateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string EndpointURLs
        {
            get
            {
                return this.endpointURLsField;
            }
            set
            {
                this.endpointURLsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=8)]
        public string VER
        {
            get
            {
                return this.vERField;
            }
            set
            {
                this.vERField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public CamerasSettingsConfirmed[] CamerasSettingsConfirmeds
        {
            get
            {
                return this.camerasSettingsConfirmedsField;
            }
            set
            {
                this.camerasSettingsConfirmedsField = value;
            }
        }
    }
}
