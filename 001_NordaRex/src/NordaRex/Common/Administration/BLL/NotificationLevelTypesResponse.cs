using System.Runtime.Serialization;
using NordaRex.Common.Administration.BLL;

namespace NordaRex.Common.Administration.BLL {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotificationLevelTypesResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class NotificationLevelTypesResponse
    {
        
        private NordaRex.Infrastructure.NotificationMessages.DAL.NotificationLevelType[] NotificationLevelTypesField;
        
        private ResponseStateEnum ResponseStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Infrastructure.NotificationMessages.DAL.NotificationLevelType[] NotificationLevelTypes
        {
            get
            {
                return this.NotificationLevelTypesField;
            }
            set
            {
                this.NotificationLevelTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResponseStateEnum ResponseState
        {
            get
            {
                return this.ResponseStateField;
            }
            set
            {
                this.ResponseStateField = value;
            }
        }
    }
}
