namespace NordaRex.Infrastructure.NotificationMessages.DAL {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemMessagesResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.NotificationMessages.DAL")]
    public partial class SystemMessagesResponse : object {
        
        private string ResponseResultField;
        
        private SystemMessage[] SystemMessagesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseResult {
            get {
                return this.ResponseResultField;
            }
            set {
                this.ResponseResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SystemMessage[] SystemMessages {
            get {
                return this.SystemMessagesField;
            }
            set {
                this.SystemMessagesField = value;
            }
        }
    }
}
