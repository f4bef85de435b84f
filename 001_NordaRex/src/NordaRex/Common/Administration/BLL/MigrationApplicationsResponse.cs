namespace NordaRex.Common.Administration.BLL
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MigrationApplicationsResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class MigrationApplicationsResponse
    {
        
        private NordaRex.Communication.Metadata.MigrationApplication[] MigrationApplicationsField;
        
        private ResponseStateEnum ResponseStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Communication.Metadata.MigrationApplication[] MigrationApplications
        {
            get
            {
                return this.MigrationApplicationsField;
            }
            set
            {
                this.MigrationApplicationsField = value;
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
