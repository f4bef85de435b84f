using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace NordaRex.Common.Administration.BLL
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DebuggerStepThrough]
    [DataContract(Name = "FilterDeviceData", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class FilterDeviceData
    {
        private string ApplictionNameField;

        private string ClientIdField;

        private string[] EndpointURLsField;

        private string FilterNameField;

        private string FilterValueField;

        private bool? HALoginUserField;

        private bool HasToApplyFilterField;

        private bool IsDeviceCommonFilterField;

        private bool IsDeviceExternalFilterField;

        private bool IsHAExternalFilterField;

        private bool IsSOTExternalFilterField;

        private bool LoadCameraDataField;

        private bool LoadOnlineDataField;

        [DataMember]
        public string ApplictionName
        {
            get
            {
                return this.ApplictionNameField;
            }
            set
            {
                this.ApplictionNameField = value;
            }
        }

        [DataMember]
        public string ClientId
        {
            get
            {
                return this.ClientIdField;
            }
            set
            {
                this.ClientIdField = value;
            }
        }

        [DataMember]
        public string[] EndpointURLs
        {
            get
            {
                return this.EndpointURLsField;
            }
            set
            {
                this.EndpointURLsField = value;
            }
        }

        [DataMember]
        public string FilterName
        {
            get
            {
                return this.FilterNameField;
            }
            set
            {
                this.FilterNameField = value;
            }
        }

        [DataMember]
        public string FilterValue
        {
            get
            {
                return this.FilterValueField;
            }
            set
            {
                this.FilterValueField = value;
            }
        }

        [DataMember]
        public bool? HALoginUser
        {
            get
            {
                return this.HALoginUserField;
            }
            set
            {
                this.HALoginUserField = value;
            }
        }

        [DataMember]
        public bool HasToApplyFilter
        {
            get
            {
                return this.HasToApplyFilterField;
            }
            set
            {
                this.HasToApplyFilterField = value;
            }
        }

        [DataMember]
        public bool IsDeviceCommonFilter
        {
            get
            {
                return this.IsDeviceCommonFilterField;
            }
            set
            {
                this.IsDeviceCommonFilterField = value;
            }
        }

        [DataMember]
        public bool IsDeviceExternalFilter
        {
            get
            {
                return this.IsDeviceExternalFilterField;
            }
            set
            {
                this.IsDeviceExternalFilterField = value;
            }
        }

        [DataMember]
        public bool IsHAExternalFilter
        {
            get
            {
                return this.IsHAExternalFilterField;
            }
            set
            {
                this.IsHAExternalFilterField = value;
            }
        }

        [DataMember]
        public bool IsSOTExternalFilter
        {
            get
            {
                return this.IsSOTExternalFilterField;
            }
            set
            {
                this.IsSOTExternalFilterField = value;
            }
        }

        [DataMember]
        public bool LoadCameraData
        {
            get
            {
                return this.LoadCameraDataField;
            }
            set
            {
                this.LoadCameraDataField = value;
            }
        }

        [DataMember]
        public bool LoadOnlineData
        {
            get
            {
                return this.LoadOnlineDataField;
            }
            set
            {
                this.LoadOnlineDataField = value;
            }
        }
    }
}
