namespace NordaRex.Common.Administration.BLL
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotificationChannelV2Response", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class NotificationChannelV2Response : object {
        
        private int ErrorCodeField;
        
        private string ErrorStringField;
        
        private NotificationChannelV2[] NotificationChannelsField;
        
        private bool SuccessField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                this.ErrorCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorString {
            get {
                return this.ErrorStringField;
            }
            set {
                this.ErrorStringField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public NotificationChannelV2[] NotificationChannels {
            get {
                return this.NotificationChannelsField;
            }
            set {
                this.NotificationChannelsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                this.SuccessField = value;
            }
        }
    }
}
