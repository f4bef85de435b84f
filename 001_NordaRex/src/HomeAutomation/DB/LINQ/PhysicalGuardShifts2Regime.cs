namespace HomeAutomation.DB.LINQ {
	using System.Runtime.Serialization;
 
	[DataContractAttribute(Name="PhysicalGuardShifts2Regime", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PhysicalGuardShifts2Regime
    {
        private int PhysicalGuardShiftIDField;
        private int PhysicalGuardSecurityRegimeIDField;
        private int PersonsField;
        
        [DataMemberAttribute()]
        public int PhysicalGuardShiftID
        {
            get
            {
                return this.PhysicalGuardShiftIDField;
            }
            set
            {
                this.PhysicalGuardShiftIDField = value;
            }
        }
        
        [DataMemberAttribute(Order=1)]
        public int PhysicalGuardSecurityRegimeID
        {
            get
            {
                return this.PhysicalGuardSecurityRegimeIDField;
            }
            set
            {
                this.PhysicalGuardSecurityRegimeIDField = value;
            }
        }
        
        [DataMemberAttribute(Order=2)]
        public int Persons
        {
            get
            {
                return this.PersonsField;
            }
            set
            {
                this.PersonsField = value;
            }
        }
    }
}
