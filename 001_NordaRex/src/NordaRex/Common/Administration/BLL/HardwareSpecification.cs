namespace NordaRex.Common.Administration.BLL {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HardwareSpecification", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class HardwareSpecification {
        
        private bool AlarmCodesOnlineField;
        
        private bool AlarmEnabledField;
        
        private bool COM1EnabledField;
        
        private bool COM2EnabledField;
        
        private bool COM3EnabledField;
        
        private string GSMManufacturerField;
        
        private string GSMModuleField;

        private HardwareSpecificationExt HardwareSpecificationExtField;
        
        private string InputPinsField;
       
        private bool LANEnabledField;
        
        private string OutputPinsField;
        
        private string PinsLayoutField;
        
        private string SpecificationCodeField;
        
        private string SpecificationDescriptionField;
        
        private int SpecificationIDField;
        
        private string WatchdogCommandField;
        
        private string WatchdogDeleteCommandField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlarmCodesOnline {
            get {
                return this.AlarmCodesOnlineField;
            }
            set {
                this.AlarmCodesOnlineField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AlarmEnabled {
            get {
                return this.AlarmEnabledField;
            }
            set {
                this.AlarmEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool COM1Enabled {
            get {
                return this.COM1EnabledField;
            }
            set {
                this.COM1EnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool COM2Enabled {
            get {
                return this.COM2EnabledField;
            }
            set {
                this.COM2EnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool COM3Enabled {
            get {
                return this.COM3EnabledField;
            }
            set {
                this.COM3EnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GSMManufacturer {
            get {
                return this.GSMManufacturerField;
            }
            set {
                this.GSMManufacturerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GSMModule {
            get {
                return this.GSMModuleField;
            }
            set {
                this.GSMModuleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HardwareSpecificationExt HardwareSpecificationExt {
            get {
                return this.HardwareSpecificationExtField;
            }
            set {
                this.HardwareSpecificationExtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InputPins {
            get {
                return this.InputPinsField;
            }
            set {
                this.InputPinsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LANEnabled {
            get {
                return this.LANEnabledField;
            }
            set {
                this.LANEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OutputPins {
            get {
                return this.OutputPinsField;
            }
            set {
                this.OutputPinsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PinsLayout {
            get {
                return this.PinsLayoutField;
            }
            set {
                this.PinsLayoutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecificationCode {
            get {
                return this.SpecificationCodeField;
            }
            set {
                this.SpecificationCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecificationDescription {
            get {
                return this.SpecificationDescriptionField;
            }
            set {
                this.SpecificationDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SpecificationID {
            get {
                return this.SpecificationIDField;
            }
            set {
                this.SpecificationIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WatchdogCommand {
            get {
                return this.WatchdogCommandField;
            }
            set {
                this.WatchdogCommandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WatchdogDeleteCommand {
            get {
                return this.WatchdogDeleteCommandField;
            }
            set {
                this.WatchdogDeleteCommandField = value;
            }
        }
    }


}
