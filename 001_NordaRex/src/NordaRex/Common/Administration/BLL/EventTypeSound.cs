namespace NordaRex.Common.Administration.BLL
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EventTypeSound", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class EventTypeSound : object {
        
        private int EventTypeField;
        
        private string TypeSoundField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int EventType {
            get {
                return this.EventTypeField;
            }
            set {
                this.EventTypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeSound {
            get {
                return this.TypeSoundField;
            }
            set {
                this.TypeSoundField = value;
            }
        }
    }
}
