using System.Runtime.Serialization;

namespace HomeAutomation.DB.LINQ
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "AutomobileTablet", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public class AutomobileTablet
    {
        private int AutomobileIDField;
        private int TabletIDField;

        [DataMember]
        public int AutomobileID
        {
            get { return AutomobileIDField; }
            set { AutomobileIDField = value; }
        }

        [DataMember]
        public int TabletID
        {
            get { return TabletIDField; }
            set { TabletIDField = value; }
        }

        public AutomobileTablet()
        {
        }
    }
}
