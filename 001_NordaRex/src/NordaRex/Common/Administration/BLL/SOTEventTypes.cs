namespace NordaRex.Common.Administration.BLL
{
    using System;
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.Runtime.Serialization;

    [Serializable]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "SOTEventTypes", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class SOTEventTypes
    {
        
        private System.Nullable<EventTypesEnum> COM1EventTypeField;
        
        private System.Nullable<EventTypesEnum> COM2EventTypeField;
        
        private System.Nullable<EventTypesEnum> COM3EventTypeField;
        
        [DataMember()]
        public System.Nullable<EventTypesEnum> COM1EventType
        {
            get
            {
                return this.COM1EventTypeField;
            }
            set
            {
                this.COM1EventTypeField = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<EventTypesEnum> COM2EventType
        {
            get
            {
                return this.COM2EventTypeField;
            }
            set
            {
                this.COM2EventTypeField = value;
            }
        }
        
        [DataMember()]
        public System.Nullable<EventTypesEnum> COM3EventType
        {
            get
            {
                return this.COM3EventTypeField;
            }
            set
            {
                this.COM3EventTypeField = value;
            }
        }
    }
}
