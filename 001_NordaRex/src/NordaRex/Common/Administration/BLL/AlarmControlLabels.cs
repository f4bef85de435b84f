using System.Runtime.Serialization;
using NordaRex.Common.Administration.BLL;

namespace NordaRex.Common.Administration.BLL {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmControlLabels", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class AlarmControlLabels
    {
        
        private string ArmButtonLabelField;
        
        private string ArmedStatusLabelField;
        
        private string DisarmButtonLabelField;
        
        private string DisarmedStatusLabelField;
        
        private string FullArmButtonLabelField;
        
        private string FullArmedStatusLabelField;
        
        private string StayArmButtonLabelField;
        
        private string StayArmedStatusLabelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArmButtonLabel
        {
            get
            {
                return this.ArmButtonLabelField;
            }
            set
            {
                this.ArmButtonLabelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ArmedStatusLabel
        {
            get
            {
                return this.ArmedStatusLabelField;
            }
            set
            {
                this.ArmedStatusLabelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisarmButtonLabel
        {
            get
            {
                return this.DisarmButtonLabelField;
            }
            set
            {
                this.DisarmButtonLabelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisarmedStatusLabel
        {
            get
            {
                return this.DisarmedStatusLabelField;
            }
            set
            {
                this.DisarmedStatusLabelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullArmButtonLabel
        {
            get
            {
                return this.FullArmButtonLabelField;
            }
            set
            {
                this.FullArmButtonLabelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FullArmedStatusLabel
        {
            get
            {
                return this.FullArmedStatusLabelField;
            }
            set
            {
                this.FullArmedStatusLabelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StayArmButtonLabel
        {
            get
            {
                return this.StayArmButtonLabelField;
            }
            set
            {
                this.StayArmButtonLabelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StayArmedStatusLabel
        {
            get
            {
                return this.StayArmedStatusLabelField;
            }
            set
            {
                this.StayArmedStatusLabelField = value;
            }
        }
    }
}
