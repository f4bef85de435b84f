using System.Runtime.Serialization;

namespace HomeAutomation.DB.LINQ
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "PhysicalGuardShiftCheckPoint", Namespace = "http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public class PhysicalGuardShiftCheckPoint
    {
        private int IDField;
        private int PhysicalGuardShiftIDField;
        private System.TimeSpan StartTimeField;

        [DataMember]
        public int ID
        {
            get { return IDField; }
            set { IDField = value; }
        }

        [DataMember]
        public int PhysicalGuardShiftID
        {
            get { return PhysicalGuardShiftIDField; }
            set { PhysicalGuardShiftIDField = value; }
        }

        [DataMember]
        public System.TimeSpan StartTime
        {
            get { return StartTimeField; }
            set { StartTimeField = value; }
        }

        public PhysicalGuardShiftCheckPoint()
        {
        }
    }
}
