#pragma warning disable 1591

namespace NordaRex.Common.Administration.BLL {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DisableRemoteArmRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class DisableRemoteArmRequest : object {

        private string AlarmUserNumberField;

        private string IMEIField;

        private System.Guid UserIDField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AlarmUserNumber {
            get {
                return this.AlarmUserNumberField;
            }
            set {
                this.AlarmUserNumberField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserID {
            get {
                return this.UserIDField;
            }
            set {
                this.UserIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PINVerificationRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class PINVerificationRequest : object {

        private string IMEIField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PINVerificationResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class PINVerificationResponse : object {

        private BooleanResponse BooleanResponseField;

        private NordaRex.Communication.Metadata.PINVerificationEnum PINVerificationModeField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BooleanResponse BooleanResponse {
            get {
                return this.BooleanResponseField;
            }
            set {
                this.BooleanResponseField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Communication.Metadata.PINVerificationEnum PINVerificationMode {
            get {
                return this.PINVerificationModeField;
            }
            set {
                this.PINVerificationModeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AllowPartitionPermissionsRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class AllowPartitionPermissionsRequest : object {

        private int AlarmUserIDField;

        private string IMEIField;

        private string MasterPINField;

        private PartitionPermission[] PartitionPermissionsField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AlarmUserID {
            get {
                return this.AlarmUserIDField;
            }
            set {
                this.AlarmUserIDField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MasterPIN {
            get {
                return this.MasterPINField;
            }
            set {
                this.MasterPINField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PartitionPermission[] PartitionPermissions {
            get {
                return this.PartitionPermissionsField;
            }
            set {
                this.PartitionPermissionsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PartitionPermission", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class PartitionPermission : object {

        private bool ArmField;

        private bool DisarmField;

        private bool PartarmField;

        private int PartitionIDField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Arm {
            get {
                return this.ArmField;
            }
            set {
                this.ArmField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Disarm {
            get {
                return this.DisarmField;
            }
            set {
                this.DisarmField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Partarm {
            get {
                return this.PartarmField;
            }
            set {
                this.PartarmField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PartitionID {
            get {
                return this.PartitionIDField;
            }
            set {
                this.PartitionIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AllowRemoteAccessUserResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class AllowRemoteAccessUserResponse : object {

        private int AlarmUserIDField;

        private string ResponseResultField;

        private ResponseStateEnum ResponseStateField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AlarmUserID {
            get {
                return this.AlarmUserIDField;
            }
            set {
                this.AlarmUserIDField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseResult {
            get {
                return this.ResponseResultField;
            }
            set {
                this.ResponseResultField = value;
            }
        }

        /// <remarks/>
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RevokeRemoteAccessUserResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class RevokeRemoteAccessUserResponse : object {

        private string ResponseResultField;

        private ResponseStateEnum ResponseStateField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseResult {
            get {
                return this.ResponseResultField;
            }
            set {
                this.ResponseResultField = value;
            }
        }

        /// <remarks/>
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
}

#pragma warning restore 1591
