namespace NordaRex.Common.Administration.BLL
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetPatrolSettingsResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class GetPatrolSettingsResponse
    {
        
        private HomeAutomation.Configuration.PatrolSettingsResponse PatrolSettingsResponseField;
        
        private ResponseStateEnum ResponseStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.Configuration.PatrolSettingsResponse PatrolSettingsResponse
        {
            get
            {
                return this.PatrolSettingsResponseField;
            }
            set
            {
                this.PatrolSettingsResponseField = value;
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
