namespace NordaRex.Common.Administration.BLL
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GenericApplicationConfiguration", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class GenericApplicationConfiguration
    {
        
        private string ApplicationDescriptionField;
        
        private string ApplicationNameField;

        private string[] HardwareSpecificationCodesField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplicationDescription
        {
            get
            {
                return this.ApplicationDescriptionField;
            }
            set
            {
                this.ApplicationDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApplicationName
        {
            get
            {
                return this.ApplicationNameField;
            }
            set
            {
                this.ApplicationNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] HardwareSpecificationCodes
        {
            get
            {
                return this.HardwareSpecificationCodesField;
            }
            set
            {
                this.HardwareSpecificationCodesField = value;
            }
        }
    }
}
