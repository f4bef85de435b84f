namespace HomeAutomation.DB.LINQ {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DepositBoxesCardAssignment", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public class DepositBoxesCardAssignment : object {
        
        private int IDField;
        
        private int ControllerIDField;
        
        private int CardAssignmentIDField;
        
        private int AssignmentStateField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int ControllerID {
            get {
                return this.ControllerIDField;
            }
            set {
                this.ControllerIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int CardAssignmentID {
            get {
                return this.CardAssignmentIDField;
            }
            set {
                this.CardAssignmentIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int AssignmentState {
            get {
                return this.AssignmentStateField;
            }
            set {
                this.AssignmentStateField = value;
            }
        }
    }
}
