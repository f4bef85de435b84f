using System.Runtime.Serialization;
using NordaRex.Common.Administration.BLL;

namespace NordaRex.Common.Administration.BLL {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnableRemoteAccessOfflineRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BL" +
        "L")]
    public class EnableRemoteAccessOfflineRequest
    {
        
        private string[] IMEIsField;
        
        private string MasterPINField;
        
        private string NameField;
        
        private string NewPINField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] IMEIs
        {
            get
            {
                return this.IMEIsField;
            }
            set
            {
                this.IMEIsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MasterPIN
        {
            get
            {
                return this.MasterPINField;
            }
            set
            {
                this.MasterPINField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NewPIN
        {
            get
            {
                return this.NewPINField;
            }
            set
            {
                this.NewPINField = value;
            }
        }
    }
}
