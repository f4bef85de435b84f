using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace NordaRex.Infrastructure.Administration.DAL
{
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0"), DataContractAttribute(Name = "MobileExceptionLog", Namespace = "http://schemas.datacontract.org/2004/07/NordaRex.Infrastructure.Administration.DAL"), DebuggerStepThroughAttribute]
    public class MobileExceptionLog
    {
        private int IDField;
        private string IMEIField;
        private string MobileOSField;
        private string OSVersionField;
        private string MobileModelField;
        private string InnerMessageField;
        private string ExceptionMessageField;
        private string AppVersionField;
        private string AppBuildField;
        private string DescriptionField;
        private DateTime SetTimeField;

        [DataMemberAttribute]
        public int ID
        {
            get
            {
                return this.IDField;
            }
            set
            {
                this.IDField = value;
            }
        }

        [DataMemberAttribute]
        public string IMEI
        {
            get
            {
                return this.IMEIField;
            }
            set
            {
                this.IMEIField = value;
            }
        }

        [DataMemberAttribute]
        public string MobileOS
        {
            get
            {
                return this.MobileOSField;
            }
            set
            {
                this.MobileOSField = value;
            }
        }

        [DataMemberAttribute]
        public string OSVersion
        {
            get
            {
                return this.OSVersionField;
            }
            set
            {
                this.OSVersionField = value;
            }
        }

        [DataMemberAttribute(Order=4)]
        public string MobileModel
        {
            get
            {
                return this.MobileModelField;
            }
            set
            {
                this.MobileModelField = value;
            }
        }

        [DataMemberAttribute(Order=5)]
        public string InnerMessage
        {
            get
            {
                return this.InnerMessageField;
            }
            set
            {
                this.InnerMessageField = value;
            }
        }

        [DataMemberAttribute(Order=6)]
        public string ExceptionMessage
        {
            get
            {
                return this.ExceptionMessageField;
            }
            set
            {
                this.ExceptionMessageField = value;
            }
        }

        [DataMemberAttribute(Order=7)]
        public string AppVersion
        {
            get
            {
                return this.AppVersionField;
            }
            set
            {
                this.AppVersionField = value;
            }
        }

        [DataMemberAttribute(Order=8)]
        public string AppBuild
        {
            get
            {
                return this.AppBuildField;
            }
            set
            {
                this.AppBuildField = value;
            }
        }

        [DataMemberAttribute(Order=9)]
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

        [DataMemberAttribute(Order=10)]
        public DateTime SetTime
        {
            get
            {
                return this.SetTimeField;
            }
            set
            {
                this.SetTimeField = value;
            }
        }
    }
}
