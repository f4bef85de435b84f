using System.Runtime.Serialization;
using NordaRex.Common.Administration.BLL;

namespace NordaRex.Common.Administration.BLL {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotificationChannelResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class NotificationChannelResponse
    {
        
        private NordaRex.Communication.Metadata.Country[] CountriesField;
        
        private NordaRex.Communication.Metadata.GSMOperator[] GSMOperatorsField;
        
        private NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel[] NotificationChannelsField;
        
        private ResponseStateEnum ResponseStateField;
        
        private HomeAutomation.Configuration.UserInfo[] UsersInfoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Communication.Metadata.Country[] Countries
        {
            get
            {
                return this.CountriesField;
            }
            set
            {
                this.CountriesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Communication.Metadata.GSMOperator[] GSMOperators
        {
            get
            {
                return this.GSMOperatorsField;
            }
            set
            {
                this.GSMOperatorsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Infrastructure.NotificationMessages.DAL.NotificationChannel[] NotificationChannels
        {
            get
            {
                return this.NotificationChannelsField;
            }
            set
            {
                this.NotificationChannelsField = value;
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public HomeAutomation.Configuration.UserInfo[] UsersInfo
        {
            get
            {
                return this.UsersInfoField;
            }
            set
            {
                this.UsersInfoField = value;
            }
        }
    }
}
