namespace NordaRex.Common.Administration.BLL
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PushRegistrationToken", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class PushRegistrationToken : object {
        
        private string PhoneIDField;
        
        private string RegistrationTokenField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneID {
            get {
                return this.PhoneIDField;
            }
            set {
                this.PhoneIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RegistrationToken {
            get {
                return this.RegistrationTokenField;
            }
            set {
                this.RegistrationTokenField = value;
            }
        }
    }
}
