namespace HomeAutomation.DB.LINQ {
	using System.Runtime.Serialization;
 
	[DataContractAttribute(Name="Kilometre", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Kilometre
    {
        private int IDField;
        private int AutomobileIDField;
        private int KilometresField;
        private System.DateTime SetDateField;
        
        [DataMemberAttribute()]
        public int ID
        {
            get
            {
                return this.IDField;
            }
            set
            {
                this.IDField = value;
            }
        }
        
        [DataMemberAttribute(Order=1)]
        public int AutomobileID
        {
            get
            {
                return this.AutomobileIDField;
            }
            set
            {
                this.AutomobileIDField = value;
            }
        }
        
        [DataMemberAttribute(Order=2)]
        public int Kilometres
        {
            get
            {
                return this.KilometresField;
            }
            set
            {
                this.KilometresField = value;
            }
        }
        
        [DataMemberAttribute(Order=3)]
        public System.DateTime SetDate
        {
            get
            {
                return this.SetDateField;
            }
            set
            {
                this.SetDateField = value;
            }
        }
    }
}
