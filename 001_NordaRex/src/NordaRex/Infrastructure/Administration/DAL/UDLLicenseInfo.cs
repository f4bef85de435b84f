using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace NordaRex.Infrastructure.Administration.DAL
{
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0"), DataContractAttribute(Name = "UDLLicenseInfo", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL"), DebuggerStepThroughAttribute]
    public class UDLLicenseInfo
    {
        private Nullable<DateTime> ActivatedDateField;
        private string AppNameField;
        private string DescriptionField;
        private Guid LicenseGUIDField;
        private Nullable<Guid> OwnerGUIDField;
        private Nullable<bool> SuspendedField;
        private Nullable<DateTime> SuspendedDateField;
        private Nullable<int> TrafficLimitField;

        [DataMemberAttribute]
        public Nullable<DateTime> ActivatedDate
        {
            get
            {
                return this.ActivatedDateField;
            }
            set
            {
                this.ActivatedDateField = value;
            }
        }

        [DataMemberAttribute]
        public string AppName
        {
            get
            {
                return this.AppNameField;
            }
            set
            {
                this.AppNameField = value;
            }
        }

        [DataMemberAttribute]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }

        [DataMemberAttribute]
        public Guid LicenseGUID
        {
            get
            {
                return this.LicenseGUIDField;
            }
            set
            {
                this.LicenseGUIDField = value;
            }
        }

        [DataMemberAttribute]
        public Nullable<Guid> OwnerGUID
        {
            get
            {
                return this.OwnerGUIDField;
            }
            set
            {
                this.OwnerGUIDField = value;
            }
        }

        [DataMemberAttribute]
        public Nullable<bool> Suspended
        {
            get
            {
                return this.SuspendedField;
            }
            set
            {
                this.SuspendedField = value;
            }
        }

        [DataMemberAttribute]
        public Nullable<DateTime> SuspendedDate
        {
            get
            {
                return this.SuspendedDateField;
            }
            set
            {
                this.SuspendedDateField = value;
            }
        }

        [DataMemberAttribute]
        public Nullable<int> TrafficLimit
        {
            get
            {
                return this.TrafficLimitField;
            }
            set
            {
                this.TrafficLimitField = value;
            }
        }
    }
}
