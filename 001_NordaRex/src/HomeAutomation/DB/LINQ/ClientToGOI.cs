namespace HomeAutomation.DB.LINQ {
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientToGOI", Namespace="http://schemas.datacontract.org/2004/07/HomeAutomation.DB.LINQ")]
    public partial class ClientToGOI : object {
        private int IDField;

        private int ClientIDField;

        private int GroupsOfInterestIDField;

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
        public int ClientID {
            get {
                return this.ClientIDField;
            }
            set {
                this.ClientIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int GroupsOfInterestID {
            get {
                return this.GroupsOfInterestIDField;
            }
            set {
                this.GroupsOfInterestIDField = value;
            }
        }
    }
}
