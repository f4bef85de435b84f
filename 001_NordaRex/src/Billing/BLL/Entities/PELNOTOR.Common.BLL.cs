namespace Billing.BLL.Entities {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VoucherNumberInfo", Namespace="http://schemas.datacontract.org/2004/07/Billing.BLL.Entities")]
    public class VoucherNumberInfo {
        
        private bool ActivatedField;
        
        private decimal AmountField;
        
        private string DescriptionField;
        
        private bool InuseField;
        
        private string NumberField;
        
        private Billing.BLL.Entities.VoucherTypeEnum TypeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Activated {
            get {
                return this.ActivatedField;
            }
            set {
                this.ActivatedField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Amount {
            get {
                return this.AmountField;
            }
            set {
                this.AmountField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Inuse {
            get {
                return this.InuseField;
            }
            set {
                this.InuseField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Number {
            get {
                return this.NumberField;
            }
            set {
                this.NumberField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Billing.BLL.Entities.VoucherTypeEnum Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PELNOTORCustomerVouchersRequest", Namespace="http://schemas.datacontract.org/2004/07/Billing.BLL.Entities")]
    public class PELNOTORCustomerVouchersRequest {
        
        private string FilterKeyField;
        
        private string FilterValueField;
        
        private System.Nullable<bool> InUseField;
        
        private string PELNOTORCustomerField;
        
        private System.Nullable<System.Guid> OwnerGuidField;
        
        private string OwnerNameField;
        
        private Billing.BLL.Entities.VoucherTypeEnum VoucherTypeEnumField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FilterKey {
            get {
                return this.FilterKeyField;
            }
            set {
                this.FilterKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string FilterValue {
            get {
                return this.FilterValueField;
            }
            set {
                this.FilterValueField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> InUse {
            get {
                return this.InUseField;
            }
            set {
                this.InUseField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PELNOTORCustomer {
            get {
                return this.PELNOTORCustomerField;
            }
            set {
                this.PELNOTORCustomerField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> OwnerGuid {
            get {
                return this.OwnerGuidField;
            }
            set {
                this.OwnerGuidField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerName {
            get {
                return this.OwnerNameField;
            }
            set {
                this.OwnerNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Billing.BLL.Entities.VoucherTypeEnum VoucherTypeEnum {
            get {
                return this.VoucherTypeEnumField;
            }
            set {
                this.VoucherTypeEnumField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PELNOTORCustomerVouchersResponse", Namespace="http://schemas.datacontract.org/2004/07/Billing.BLL.Entities")]
    public class PELNOTORCustomerVouchersResponse {
        
        private Billing.BLL.Entities.BooleanResponse BooleanResponseField;
        
        private Billing.BLL.Entities.VoucherData[] VouchersDataField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Billing.BLL.Entities.BooleanResponse BooleanResponse {
            get {
                return this.BooleanResponseField;
            }
            set {
                this.BooleanResponseField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Billing.BLL.Entities.VoucherData[] VouchersData {
            get {
                return this.VouchersDataField;
            }
            set {
                this.VouchersDataField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BooleanResponse", Namespace="http://schemas.datacontract.org/2004/07/Billing.BLL.Entities")]
    public class BooleanResponse {
        
        private string ResponseResultField;
        
        private Billing.BLL.Entities.ResponseStateEnum ResponseStateField;
        
        private bool UpdateRequireField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseResult {
            get {
                return this.ResponseResultField;
            }
            set {
                this.ResponseResultField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Billing.BLL.Entities.ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UpdateRequire {
            get {
                return this.UpdateRequireField;
            }
            set {
                this.UpdateRequireField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VoucherData", Namespace="http://schemas.datacontract.org/2004/07/Billing.BLL.Entities")]
    public class VoucherData {
        
        private bool ActivatedField;
        
        private decimal AmountField;
        
        private string CRMOrderNumberField;
        
        private string CurrencyField;
        
        private string DescriptionField;
        
        private string DeviceSNField;
        
        private int IDField;
        
        private bool InuseField;
        
        private System.Nullable<System.DateTime> InuseTimeField;
        
        private string PELNOTORCustomerField;
        
        private string NumberField;
        
        private System.Nullable<System.Guid> OwnerGUIDField;
        
        private System.DateTime SetTimeField;
        
        private int TypeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Activated {
            get {
                return this.ActivatedField;
            }
            set {
                this.ActivatedField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Amount {
            get {
                return this.AmountField;
            }
            set {
                this.AmountField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CRMOrderNumber {
            get {
                return this.CRMOrderNumberField;
            }
            set {
                this.CRMOrderNumberField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Currency {
            get {
                return this.CurrencyField;
            }
            set {
                this.CurrencyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DeviceSN {
            get {
                return this.DeviceSNField;
            }
            set {
                this.DeviceSNField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Inuse {
            get {
                return this.InuseField;
            }
            set {
                this.InuseField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> InuseTime {
            get {
                return this.InuseTimeField;
            }
            set {
                this.InuseTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PELNOTORCustomer {
            get {
                return this.PELNOTORCustomerField;
            }
            set {
                this.PELNOTORCustomerField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Number {
            get {
                return this.NumberField;
            }
            set {
                this.NumberField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> OwnerGUID {
            get {
                return this.OwnerGUIDField;
            }
            set {
                this.OwnerGUIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SetTime {
            get {
                return this.SetTimeField;
            }
            set {
                this.SetTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrepaymentDeviceRequest", Namespace="http://schemas.datacontract.org/2004/07/Billing.BLL.Entities")]
    public class PrepaymentDeviceRequest {
        
        private string[] IMEIsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string[] IMEIs {
            get {
                return this.IMEIsField;
            }
            set {
                this.IMEIsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrepaymentDeviceResponse", Namespace="http://schemas.datacontract.org/2004/07/Billing.BLL.Entities")]
    public class PrepaymentDeviceResponse {
        
        private Billing.BLL.Entities.PrepaymentDevice[] PrepaymentDevicesField;
        
        private Billing.BLL.Entities.ResponseStateEnum ResponseStateField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Billing.BLL.Entities.PrepaymentDevice[] PrepaymentDevices {
            get {
                return this.PrepaymentDevicesField;
            }
            set {
                this.PrepaymentDevicesField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Billing.BLL.Entities.ResponseStateEnum ResponseState {
            get {
                return this.ResponseStateField;
            }
            set {
                this.ResponseStateField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "BillingInvoice", Namespace = "http://schemas.datacontract.org/2004/07/Billing.BLL.Entities")]
    public class BillingInvoice
    {

        private string AccInvDocNumberField;

        private System.DateTime BillingPeriodEndField;

        private System.DateTime BillingPeriodStartField;

        private string CurrencyField;

        private string DescriptionField;

        private System.Nullable<int> InvoceTypeField;

        private System.DateTime InvoiceDateField;

        private int InvoiceIDField;

        private string InvoiceNumberField;

        private string PELNOTORCustomerField;

        private decimal TotalPriceField;

        private System.Nullable<decimal> VATField;

        private System.Nullable<decimal> VATPercentField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AccInvDocNumber
        {
            get
            {
                return this.AccInvDocNumberField;
            }
            set
            {
                this.AccInvDocNumberField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime BillingPeriodEnd
        {
            get
            {
                return this.BillingPeriodEndField;
            }
            set
            {
                this.BillingPeriodEndField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime BillingPeriodStart
        {
            get
            {
                return this.BillingPeriodStartField;
            }
            set
            {
                this.BillingPeriodStartField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Currency
        {
            get
            {
                return this.CurrencyField;
            }
            set
            {
                this.CurrencyField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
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

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> InvoceType
        {
            get
            {
                return this.InvoceTypeField;
            }
            set
            {
                this.InvoceTypeField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime InvoiceDate
        {
            get
            {
                return this.InvoiceDateField;
            }
            set
            {
                this.InvoiceDateField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int InvoiceID
        {
            get
            {
                return this.InvoiceIDField;
            }
            set
            {
                this.InvoiceIDField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string InvoiceNumber
        {
            get
            {
                return this.InvoiceNumberField;
            }
            set
            {
                this.InvoiceNumberField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PELNOTORCustomer
        {
            get
            {
                return this.PELNOTORCustomerField;
            }
            set
            {
                this.PELNOTORCustomerField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalPrice
        {
            get
            {
                return this.TotalPriceField;
            }
            set
            {
                this.TotalPriceField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> VAT
        {
            get
            {
                return this.VATField;
            }
            set
            {
                this.VATField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> VATPercent
        {
            get
            {
                return this.VATPercentField;
            }
            set
            {
                this.VATPercentField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "BillingInvoiceLine", Namespace = "http://schemas.datacontract.org/2004/07/Billing.BLL.Entities")]
    public class BillingInvoiceLine
    {

        private int AmountField;

        private System.Nullable<System.DateTime> BillingPeriodEndField;

        private System.Nullable<System.DateTime> BillingPeriodStartField;

        private string DescriptionField;

        private int InvoiceLineIDField;

        private decimal TotalPriceField;

        private decimal UnitPriceField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int Amount
        {
            get
            {
                return this.AmountField;
            }
            set
            {
                this.AmountField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> BillingPeriodEnd
        {
            get
            {
                return this.BillingPeriodEndField;
            }
            set
            {
                this.BillingPeriodEndField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> BillingPeriodStart
        {
            get
            {
                return this.BillingPeriodStartField;
            }
            set
            {
                this.BillingPeriodStartField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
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

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int InvoiceLineID
        {
            get
            {
                return this.InvoiceLineIDField;
            }
            set
            {
                this.InvoiceLineIDField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal TotalPrice
        {
            get
            {
                return this.TotalPriceField;
            }
            set
            {
                this.TotalPriceField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal UnitPrice
        {
            get
            {
                return this.UnitPriceField;
            }
            set
            {
                this.UnitPriceField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "BillingInvoiceLineDetail", Namespace = "http://schemas.datacontract.org/2004/07/Billing.BLL.Entities")]
    public class BillingInvoiceLineDetail
    {

        private string AccountNoField;

        private string DealerCodeField;

        private string DealerCode1Field;

        private string DealerNameField;

        private string DealerRRLLLField;

        private string IMEIField;

        private System.Nullable<System.DateTime> InfoDateField;

        private int InvoiceLineDetailIDField;

        private Billing.BLL.Entities.InvoiceLineInfoType InvoiceLineInfoTypeField;

        private string InvoiceNumberField;

        private string ProtocolIDField;

        private string SerialNumberField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountNo
        {
            get
            {
                return this.AccountNoField;
            }
            set
            {
                this.AccountNoField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DealerCode
        {
            get
            {
                return this.DealerCodeField;
            }
            set
            {
                this.DealerCodeField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DealerCode1
        {
            get
            {
                return this.DealerCode1Field;
            }
            set
            {
                this.DealerCode1Field = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DealerName
        {
            get
            {
                return this.DealerNameField;
            }
            set
            {
                this.DealerNameField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DealerRRLLL
        {
            get
            {
                return this.DealerRRLLLField;
            }
            set
            {
                this.DealerRRLLLField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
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

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> InfoDate
        {
            get
            {
                return this.InfoDateField;
            }
            set
            {
                this.InfoDateField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int InvoiceLineDetailID
        {
            get
            {
                return this.InvoiceLineDetailIDField;
            }
            set
            {
                this.InvoiceLineDetailIDField = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Billing.BLL.Entities.InvoiceLineInfoType InvoiceLineInfoType
        {
            get
            {
                return this.InvoiceLineInfoTypeField;
            }
            set
            {
                this.InvoiceLineInfoTypeField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string InvoiceNumber
        {
            get
            {
                return this.InvoiceNumberField;
            }
            set
            {
                this.InvoiceNumberField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ProtocolID
        {
            get
            {
                return this.ProtocolIDField;
            }
            set
            {
                this.ProtocolIDField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SerialNumber
        {
            get
            {
                return this.SerialNumberField;
            }
            set
            {
                this.SerialNumberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "InvoiceLineInfoType", Namespace = "http://schemas.datacontract.org/2004/07/Billing.BLL.Entities")]
    public class InvoiceLineInfoType
    {
        private string DateTemplateField;

        private string MessageField;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string DateTemplate
        {
            get
            {
                return this.DateTemplateField;
            }
            set
            {
                this.DateTemplateField = value;
            }
        }

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Message
        {
            get
            {
                return this.MessageField;
            }
            set
            {
                this.MessageField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UpdateSIMBackupModeRequest", Namespace="http://schemas.datacontract.org/2004/07/Billing.BLL.Entities")]
    public class UpdateSIMBackupModeRequest {
        
        private int ApplicationIDField;
        
        private Billing.BLL.Entities.DeviceSIMBackupMode[] DevicesSIMBackupModeField;
        
        private int SIMBackupModeField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ApplicationID {
            get {
                return this.ApplicationIDField;
            }
            set {
                this.ApplicationIDField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Billing.BLL.Entities.DeviceSIMBackupMode[] DevicesSIMBackupMode {
            get {
                return this.DevicesSIMBackupModeField;
            }
            set {
                this.DevicesSIMBackupModeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SIMBackupMode {
            get {
                return this.SIMBackupModeField;
            }
            set {
                this.SIMBackupModeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeviceSIMBackupMode", Namespace="http://schemas.datacontract.org/2004/07/Billing.BLL.Entities")]
    public class DeviceSIMBackupMode {
        
        private System.Nullable<int> ErrorCodeField;
        
        private string IMEIField;
        
        private System.Nullable<NordaRex.Communication.Metadata.SIMBackupModeType> SIMBackupModeField;
        
        private System.Nullable<System.DateTime> SIMBackupModeDateField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                this.ErrorCodeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string IMEI {
            get {
                return this.IMEIField;
            }
            set {
                this.IMEIField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<NordaRex.Communication.Metadata.SIMBackupModeType> SIMBackupMode {
            get {
                return this.SIMBackupModeField;
            }
            set {
                this.SIMBackupModeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SIMBackupModeDate {
            get {
                return this.SIMBackupModeDateField;
            }
            set {
                this.SIMBackupModeDateField = value;
            }
        }
    }
}
