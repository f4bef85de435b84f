namespace NordaRex.Common.Administration.BLL {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateStatusRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class UpdateStatusRequest : object {
        private string[] IMEISField;
        private bool ProcessStatusField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] IMEIS {
            get {
                return this.IMEISField;
            }
            set {
                this.IMEISField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProcessStatus {
            get {
                return this.ProcessStatusField;
            }
            set {
                this.ProcessStatusField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceCommonSettings", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BL" +
        "L")]
    public class DeviceCommonSettings : object {
        private NordaRex.Common.Administration.BLL.ActiveChanelEnum ActiveChanelField;
        private string ActiveSIMSlotField;
        private bool ConnectedField;
        private NordaRex.Common.Administration.BLL.GPRSOperatorsEnum CurrentOpertorField;
        private string CurrentOpertorNameField;
        private bool DeviceOnlineField;
        private string DeviceVersionField;
        private NordaRex.Common.Administration.BLL.GPRSModeEnum GPRSModeField;
        private NordaRex.Common.Administration.BLL.GPRSModeEnum GPRSMode2Field;
        private string GPRSPassField;
        private NordaRex.Common.Administration.BLL.GPRSStateEnum GPRSStateField;
        private string GPRSUserField;
        private string GPRS_APNField;
        private string GPRS_APN2Field;
        private NordaRex.Common.Administration.BLL.GSMStateEnum GSMStateField;
        private HardwareSpecification HardwareSpecificationField;
        private string LANGatewayField;
        private string LANIpField;
        private string LANMacField;
        private string LANMaskField;
        private NordaRex.Common.Administration.BLL.LANModeEnum LANModeField;
        private System.DateTime LastCommunicationField;
        private NordaRex.Common.Administration.BLL.GPRSOperatorsEnum Operator1Field;
        private string Operator12NameField;
        private string Operator1NameField;
        private NordaRex.Common.Administration.BLL.GPRSOperatorsEnum Operator2Field;
        private string Operator22NameField;
        private string Operator2NameField;
        private string Operator32NameField;
        private string Operator3NameField;
        private int PinOrderMaskField;
        private string RSSI_BERField;
        private NordaRex.Common.Administration.BLL.SIMStateEnum SIMStateField;
        private string SignalLevelField;
        private string SiteNoField;
        private double VoltageField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.ActiveChanelEnum ActiveChanel {
            get {
                return this.ActiveChanelField;
            }
            set {
                this.ActiveChanelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActiveSIMSlot {
            get {
                return this.ActiveSIMSlotField;
            }
            set {
                this.ActiveSIMSlotField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Connected {
            get {
                return this.ConnectedField;
            }
            set {
                this.ConnectedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.GPRSOperatorsEnum CurrentOpertor {
            get {
                return this.CurrentOpertorField;
            }
            set {
                this.CurrentOpertorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentOpertorName {
            get {
                return this.CurrentOpertorNameField;
            }
            set {
                this.CurrentOpertorNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeviceOnline {
            get {
                return this.DeviceOnlineField;
            }
            set {
                this.DeviceOnlineField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceVersion {
            get {
                return this.DeviceVersionField;
            }
            set {
                this.DeviceVersionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.GPRSModeEnum GPRSMode {
            get {
                return this.GPRSModeField;
            }
            set {
                this.GPRSModeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.GPRSModeEnum GPRSMode2 {
            get {
                return this.GPRSMode2Field;
            }
            set {
                this.GPRSMode2Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GPRSPass {
            get {
                return this.GPRSPassField;
            }
            set {
                this.GPRSPassField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.GPRSStateEnum GPRSState {
            get {
                return this.GPRSStateField;
            }
            set {
                this.GPRSStateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GPRSUser {
            get {
                return this.GPRSUserField;
            }
            set {
                this.GPRSUserField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GPRS_APN {
            get {
                return this.GPRS_APNField;
            }
            set {
                this.GPRS_APNField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GPRS_APN2 {
            get {
                return this.GPRS_APN2Field;
            }
            set {
                this.GPRS_APN2Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.GSMStateEnum GSMState {
            get {
                return this.GSMStateField;
            }
            set {
                this.GSMStateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public HardwareSpecification HardwareSpecification {
            get {
                return this.HardwareSpecificationField;
            }
            set {
                this.HardwareSpecificationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LANGateway {
            get {
                return this.LANGatewayField;
            }
            set {
                this.LANGatewayField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LANIp {
            get {
                return this.LANIpField;
            }
            set {
                this.LANIpField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LANMac {
            get {
                return this.LANMacField;
            }
            set {
                this.LANMacField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LANMask {
            get {
                return this.LANMaskField;
            }
            set {
                this.LANMaskField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.LANModeEnum LANMode {
            get {
                return this.LANModeField;
            }
            set {
                this.LANModeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastCommunication {
            get {
                return this.LastCommunicationField;
            }
            set {
                this.LastCommunicationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.GPRSOperatorsEnum Operator1 {
            get {
                return this.Operator1Field;
            }
            set {
                this.Operator1Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Operator12Name {
            get {
                return this.Operator12NameField;
            }
            set {
                this.Operator12NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Operator1Name {
            get {
                return this.Operator1NameField;
            }
            set {
                this.Operator1NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.GPRSOperatorsEnum Operator2 {
            get {
                return this.Operator2Field;
            }
            set {
                this.Operator2Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Operator22Name {
            get {
                return this.Operator22NameField;
            }
            set {
                this.Operator22NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Operator2Name {
            get {
                return this.Operator2NameField;
            }
            set {
                this.Operator2NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Operator32Name {
            get {
                return this.Operator32NameField;
            }
            set {
                this.Operator32NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Operator3Name {
            get {
                return this.Operator3NameField;
            }
            set {
                this.Operator3NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PinOrderMask {
            get {
                return this.PinOrderMaskField;
            }
            set {
                this.PinOrderMaskField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RSSI_BER {
            get {
                return this.RSSI_BERField;
            }
            set {
                this.RSSI_BERField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.SIMStateEnum SIMState {
            get {
                return this.SIMStateField;
            }
            set {
                this.SIMStateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SignalLevel {
            get {
                return this.SignalLevelField;
            }
            set {
                this.SignalLevelField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SiteNo {
            get {
                return this.SiteNoField;
            }
            set {
                this.SiteNoField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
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
