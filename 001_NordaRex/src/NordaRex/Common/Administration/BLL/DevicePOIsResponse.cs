namespace NordaRex.Common.Administration.BLL
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DevicePOIsResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DevicePOIsResponse
    {
        
        private HomeAutomation.Configuration.POIsResponse POIsResponseField;
        
        private ResponseStateEnum ResponseStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.Configuration.POIsResponse POIsResponse
        {
            get
            {
                return this.POIsResponseField;
            }
            set
            {
                this.POIsResponseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponseStateEnum ResponseState
        {
            get
            {
                return this.ResponseStateField;
            }
            set
            {
                this.ResponseStateField = value;
            }
        }
    }
}
