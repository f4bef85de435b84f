using System.Runtime.Serialization;
using NordaRex.Common.Administration.BLL;

namespace NordaRex.Common.Administration.BLL {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AlarmControlLabel", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class AlarmControlLabel
    {
        
        private HomeAutomation.Configuration.AlarmControlEnum CodeField;
        
        private string LabelField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.Configuration.AlarmControlEnum Code
        {
            get
            {
                return this.CodeField;
            }
            set
            {
                this.CodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Label
        {
            get
            {
                return this.LabelField;
            }
            set
            {
                this.LabelField = value;
            }
        }
    }
}
