namespace NordaRex.Common.Administration.BLL
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DiagnosticsDataV2Response", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DiagnosticsDataV2Response : object {
        
        private string CurrentOpertorNameField;
        
        private int ErrorCodeField;
        
        private string ErrorStringField;
        
        private string InputPinsField;
        
        private int PinOrderMaskField;
        
        private string PinsLayoutField;
        
        private string SignalLevelField;
        
        private bool SuccessField;
        
        private double VoltageField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentOpertorName {
            get {
                return this.CurrentOpertorNameField;
            }
            set {
                this.CurrentOpertorNameField = value;
            }
        }
        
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
        public string InputPins {
            get {
                return this.InputPinsField;
            }
            set {
                this.InputPinsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int PinOrderMask {
            get {
                return this.PinOrderMaskField;
            }
            set {
                this.PinOrderMaskField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PinsLayout {
            get {
                return this.PinsLayoutField;
            }
            set {
                this.PinsLayoutField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SignalLevel {
            get {
                return this.SignalLevelField;
            }
            set {
                this.SignalLevelField = value;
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double Voltage {
            get {
                return this.VoltageField;
            }
            set {
                this.VoltageField = value;
            }
        }
    }
}
