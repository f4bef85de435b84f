namespace NordaRex.Common.Administration.BLL
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GenericApplicationsResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class GenericApplicationsResponse
    {
        
        private BooleanResponse BooleanResponseField;
        
        private GenericApplicationConfiguration[] GenericApplicationConfigurationsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BooleanResponse BooleanResponse
        {
            get
            {
                return this.BooleanResponseField;
            }
            set
            {
                this.BooleanResponseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GenericApplicationConfiguration[] GenericApplicationConfigurations
        {
            get
            {
                return this.GenericApplicationConfigurationsField;
            }
            set
            {
                this.GenericApplicationConfigurationsField = value;
            }
        }
    }
}
