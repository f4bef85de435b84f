namespace NordaRex.Common.Administration.BLL
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ChangeUserPINV2Request", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ChangeUserPINV2Request : object {
        
        private string AlarmUserNumberField;
        
        private string IMEIField;
        
        private string NewPINField;
        
        private string OldPINField;
        
        private string SerialNumberField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AlarmUserNumber {
            get {
                return this.AlarmUserNumberField;
            }
            set {
                this.AlarmUserNumberField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string NewPIN
        {
            get {
                return this.NewPINField;
            }
            set {
                this.NewPINField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OldPIN {
            get {
                return this.OldPINField;
            }
            set {
                this.OldPINField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
    }
}
