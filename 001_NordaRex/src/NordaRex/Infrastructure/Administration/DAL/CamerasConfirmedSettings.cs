namespace NordaRex.Infrastructure.Administration.DAL
{
    [System.Runtime.Serialization.DataContractAttribute(Name="CamerasConfirmedSettings", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class CamerasConfirmedSettings
    {
        
        private CamerasRequestConfirmed camerasRequestConfirmedField;
        
        private CamerasSettingsConfirmed[] camerasSettingsConfirmedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CamerasRequestConfirmed CamerasRequestConfirmed
        {
            get
            {
                return this.camerasRequestConfirmedField;
            }
            set
            {
                this.camerasRequestConfirmedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CamerasSettingsConfirmed[] CamerasSettingsConfirmed
        {
            get
            {
                return this.camerasSettingsConfirmedField;
            }
            set
            {
                this.camerasSettingsConfirmedField = value;
            }
        }
    }
}
