/*
 * Declares a Binary data contract in the System.Data.Linq XML namespace whose single member
 * carries a byte array.
 */
namespace System.Data.Linq {
    
    
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="Binary", Namespace="http://schemas.datacontract.org/2004/07/System.Data.Linq")]
    public class Binary : object {
        
        private byte[] BytesField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] Bytes {
            get {
                return this.BytesField;
            }
            set {
                // Stores the caller's array by reference, so changing its bytes afterwards changes
                // what gets serialized.
                if ((object.ReferenceEquals(this.BytesField, value) != true)) {
                    this.BytesField = value;
                }
            }
        }
    }
}
