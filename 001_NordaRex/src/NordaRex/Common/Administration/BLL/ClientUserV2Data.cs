namespace NordaRex.Common.Administration.BLL
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientUserV2Data", Namespace="http://schemas.datacontract.org/2004/07/NordaRex.Common.Administration.BLL")]
    public class ClientUserV2Data : object {
        
        private string AllowedIPField;
        
        private bool ClientAdminField;
        
        private ControllerPermitionsV2[] ControllerPermitionsField;
        
        private string CultureField;

        private string EMailField;
        
        private bool IsApprovedField;
        
        private bool IsLockedOutField;
        
        private string LoginNameField;
        
        private string LoginPassField;
        
        private string MobileField;
        
        private string NameField;
        
        private System.Guid OwnerUserIDField;
        
        private string PhoneCultureField;
        
        private System.Guid UserIDField;
        
        private int UserTypeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AllowedIP {
            get {
                return this.AllowedIPField;
            }
            set {
                this.AllowedIPField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ClientAdmin {
            get {
                return this.ClientAdminField;
            }
            set {
                this.ClientAdminField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ControllerPermitionsV2[] ControllerPermitions {
            get {
                return this.ControllerPermitionsField;
            }
            set {
                this.ControllerPermitionsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Culture {
            get {
                return this.CultureField;
            }
            set {
                this.CultureField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string EMail {
            get {
                return this.EMailField;
            }
            set {
                this.EMailField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsApproved {
            get {
                return this.IsApprovedField;
            }
            set {
                this.IsApprovedField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLockedOut {
            get {
                return this.IsLockedOutField;
            }
            set {
                this.IsLockedOutField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginName {
            get {
                return this.LoginNameField;
            }
            set {
                this.LoginNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LoginPass {
            get {
                return this.LoginPassField;
            }
            set {
                this.LoginPassField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Mobile {
            get {
                return this.MobileField;
            }
            set {
                this.MobileField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OwnerUserID {
            get {
                return this.OwnerUserIDField;
            }
            set {
                this.OwnerUserIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneCulture {
            get {
                return this.PhoneCultureField;
            }
            set {
                this.PhoneCultureField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid UserID {
            get {
                return this.UserIDField;
            }
            set {
                this.UserIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int UserType {
            get {
                return this.UserTypeField;
            }
            set {
                this.UserTypeField = value;
            }
        }
    }
}
