namespace NordaRex.Common.Administration.BLL
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientContactRequest", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ClientContactRequest
    {
        private LogoDimension BackgroundLogoDimensionField;

        private string[] IMEIsField;

        private LogoDimension LogoDimensionField;

        private OSAndResolution OSAndResolutionField;

        private string UserNameField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public LogoDimension BackgroundLogoDimension
        {
            get
            {
                return this.BackgroundLogoDimensionField;
            }
            set
            {
                this.BackgroundLogoDimensionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] IMEIs
        {
            get
            {
                return this.IMEIsField;
            }
            set
            {
                this.IMEIsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public LogoDimension LogoDimension
        {
            get
            {
                return this.LogoDimensionField;
            }
            set
            {
                this.LogoDimensionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public OSAndResolution OSAndResolution
        {
            get
            {
                return this.OSAndResolutionField;
            }
            set
            {
                this.OSAndResolutionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName
        {
            get
            {
                return this.UserNameField;
            }
            set
            {
                this.UserNameField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogoDimension", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class LogoDimension
    {
        
        private int BottomOffsetField;
        
        private int HeightField;
        
        private int TopOffsetField;
        
        private int WidthField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BottomOffset
        {
            get
            {
                return this.BottomOffsetField;
            }
            set
            {
                this.BottomOffsetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Height
        {
            get
            {
                return this.HeightField;
            }
            set
            {
                this.HeightField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TopOffset
        {
            get
            {
                return this.TopOffsetField;
            }
            set
            {
                this.TopOffsetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Width
        {
            get
            {
                return this.WidthField;
            }
            set
            {
                this.WidthField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientContactResponse", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ClientContactResponse
    {
        
        private ClientContact[] ClientContactsField;

        private NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseStateField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ClientContact[] ClientContacts
        {
            get
            {
                return this.ClientContactsField;
            }
            set
            {
                this.ClientContactsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NordaRex.Common.Administration.BLL.ResponseStateEnum ResponseState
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
