namespace NordaRex.Common.Administration.BLL {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PaymentPriceListResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.B" +
        "LL")]
    public class PaymentPriceListResponse {
        
        private HomeAutomation.DB.LINQ.PaymentPriceList[] PaymentPriceListsField;
        
        private ResponseStateEnum ResponseStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.DB.LINQ.PaymentPriceList[] PaymentPriceLists {
            get {
                return this.PaymentPriceListsField;
            }
            set {
                this.PaymentPriceListsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PaymentPacketResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.B" +
        "LL")]
    public class PaymentPacketResponse {
        
        private HomeAutomation.DB.LINQ.PaymentPacket[] PaymentPacketsField;
        
        private ResponseStateEnum ResponseStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.DB.LINQ.PaymentPacket[] PaymentPackets {
            get {
                return this.PaymentPacketsField;
            }
            set {
                this.PaymentPacketsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BypassResult", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.B" +
        "LL")]
    public class BypassResult {
        
        private int ErrorCodeField;
        
        private string ErrorStringField;
        
        private int ResultCodeField;
        
        private bool SuccessField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                this.ErrorCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorString {
            get {
                return this.ErrorStringField;
            }
            set {
                this.ErrorStringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ResultCode {
            get {
                return this.ResultCodeField;
            }
            set {
                this.ResultCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                this.SuccessField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BypassExtCommand", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.B" +
        "LL")]
    public class BypassExtCommand {
        
        private int AlarmUserIdField;
        
        private int[] BypassZonesIdField;
        
        private string IMEIField;
        
        private int PartitionField;
        
        private string SerialNumberField;
        
        private int[] UnbypassZonesIdField;
        
        private string UserPINField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AlarmUserId {
            get {
                return this.AlarmUserIdField;
            }
            set {
                this.AlarmUserIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] BypassZonesId {
            get {
                return this.BypassZonesIdField;
            }
            set {
                this.BypassZonesIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Partition {
            get {
                return this.PartitionField;
            }
            set {
                this.PartitionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] UnbypassZonesId {
            get {
                return this.UnbypassZonesIdField;
            }
            set {
                this.UnbypassZonesIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserPIN {
            get {
                return this.UserPINField;
            }
            set {
                this.UserPINField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BypassExtResult", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.B" +
        "LL")]
    public class BypassExtResult {
        
        private int ErrorCodeField;
        
        private string ErrorStringField;
        
        private HomeAutomation.DB.LINQ.ExternalDevice[] ExternalDevicesField;
        
        private int ResultCodeField;
        
        private bool SuccessField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                this.ErrorCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorString {
            get {
                return this.ErrorStringField;
            }
            set {
                this.ErrorStringField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.DB.LINQ.ExternalDevice[] ExternalDevices {
            get {
                return this.ExternalDevicesField;
            }
            set {
                this.ExternalDevicesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ResultCode {
            get {
                return this.ResultCodeField;
            }
            set {
                this.ResultCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                this.SuccessField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ZoneData", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.B" +
        "LL")]
    public class ZoneData {
        
        private int PartitionField;
        
        private int ZoneIDField;
        
        private string ZoneNameField;
        
        private System.Nullable<int> ZoneRSSIField;
        
        private int ZoneStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Partition {
            get {
                return this.PartitionField;
            }
            set {
                this.PartitionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ZoneID {
            get {
                return this.ZoneIDField;
            }
            set {
                this.ZoneIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ZoneName {
            get {
                return this.ZoneNameField;
            }
            set {
                this.ZoneNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ZoneRSSI {
            get {
                return this.ZoneRSSIField;
            }
            set {
                this.ZoneRSSIField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ZoneState {
            get {
                return this.ZoneStateField;
            }
            set {
                this.ZoneStateField = value;
            }
        }
    }
}
