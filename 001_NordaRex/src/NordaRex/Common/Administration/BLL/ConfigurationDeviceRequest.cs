namespace NordaRex.Common.Administration.BLL
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConfigurationDeviceRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ConfigurationDeviceRequest
    {
        private string ApplicationNameField;
        
        private string HardwareSpecificationCodeField;
        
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
        public string HardwareSpecificationCode
        {
            get
            {
                return this.HardwareSpecificationCodeField;
            }
            set
            {
                this.HardwareSpecificationCodeField = value;
            }
        }
    }
}
