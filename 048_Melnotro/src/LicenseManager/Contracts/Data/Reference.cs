#pragma warning disable 1591

namespace LicenseManager.Contracts.Data {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_LeasedLicense_OnDemand", Namespace="http://schemas.datacontract.org/2004/07/LicenseManager.Contracts.Data")]
    public class LIC_LeasedLicense_OnDemand : tempuri.org.LIC_LeasedLicense {
        
        private string LicenseAssignmentGUIDField;
        
        private bool SeatCountExceededField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string LicenseAssignmentGUID {
            get {
                return this.LicenseAssignmentGUIDField;
            }
            set {
                this.LicenseAssignmentGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool SeatCountExceeded {
            get {
                return this.SeatCountExceededField;
            }
            set {
                this.SeatCountExceededField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrtAccount", Namespace="http://schemas.datacontract.org/2004/07/LicenseManager.Contracts.Data")]
    public class PrtAccount : tempuri.org.PRT_Object {
        
        private string AccountGUIDField;
        
        private string AccountNameField;
        
        private string AccountNumberField;
        
        private string Account_Record_Type_formulaField;
        
        private string BillingCityField;
        
        private string BillingCountryField;
        
        private string BillingCountyField;
        
        private string BillingPostalCodeField;
        
        private string BillingStateField;
        
        private string BillingStreetField;
        
        private string CurrencyField;
        
        private string CustomerNumberField;
        
        private string FaxField;
        
        private bool IsActiveField;
        
        private bool IsDeletedField;
        
        private bool IsEducationalField;
        
        private string ParentGUIDField;
        
        private string PhoneField;
        
        private bool ShipInstallationDisksField;
        
        private string ShippingCityField;
        
        private string ShippingCountryField;
        
        private string ShippingCountyField;
        
        private string ShippingPostalCodeField;
        
        private string ShippingStateField;
        
        private string ShippingStreetField;
        
        private string SiteField;
        
        private string WebsiteField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountGUID {
            get {
                return this.AccountGUIDField;
            }
            set {
                this.AccountGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountName {
            get {
                return this.AccountNameField;
            }
            set {
                this.AccountNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountNumber {
            get {
                return this.AccountNumberField;
            }
            set {
                this.AccountNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Account_Record_Type_formula {
            get {
                return this.Account_Record_Type_formulaField;
            }
            set {
                this.Account_Record_Type_formulaField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BillingCity {
            get {
                return this.BillingCityField;
            }
            set {
                this.BillingCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BillingCountry {
            get {
                return this.BillingCountryField;
            }
            set {
                this.BillingCountryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BillingCounty {
            get {
                return this.BillingCountyField;
            }
            set {
                this.BillingCountyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BillingPostalCode {
            get {
                return this.BillingPostalCodeField;
            }
            set {
                this.BillingPostalCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BillingState {
            get {
                return this.BillingStateField;
            }
            set {
                this.BillingStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BillingStreet {
            get {
                return this.BillingStreetField;
            }
            set {
                this.BillingStreetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Currency {
            get {
                return this.CurrencyField;
            }
            set {
                this.CurrencyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CustomerNumber {
            get {
                return this.CustomerNumberField;
            }
            set {
                this.CustomerNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fax {
            get {
                return this.FaxField;
            }
            set {
                this.FaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEducational {
            get {
                return this.IsEducationalField;
            }
            set {
                this.IsEducationalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentGUID {
            get {
                return this.ParentGUIDField;
            }
            set {
                this.ParentGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone {
            get {
                return this.PhoneField;
            }
            set {
                this.PhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShipInstallationDisks {
            get {
                return this.ShipInstallationDisksField;
            }
            set {
                this.ShipInstallationDisksField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShippingCity {
            get {
                return this.ShippingCityField;
            }
            set {
                this.ShippingCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShippingCountry {
            get {
                return this.ShippingCountryField;
            }
            set {
                this.ShippingCountryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShippingCounty {
            get {
                return this.ShippingCountyField;
            }
            set {
                this.ShippingCountyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShippingPostalCode {
            get {
                return this.ShippingPostalCodeField;
            }
            set {
                this.ShippingPostalCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShippingState {
            get {
                return this.ShippingStateField;
            }
            set {
                this.ShippingStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShippingStreet {
            get {
                return this.ShippingStreetField;
            }
            set {
                this.ShippingStreetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Site {
            get {
                return this.SiteField;
            }
            set {
                this.SiteField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Website {
            get {
                return this.WebsiteField;
            }
            set {
                this.WebsiteField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrtContact", Namespace="http://schemas.datacontract.org/2004/07/LicenseManager.Contracts.Data")]
    public class PrtContact : tempuri.org.PRT_Object {
        
        private string AccountGUIDField;
        
        private bool ActiveField;
        
        private string ContactNameField;
        
        private string CurrencyGUIDField;
        
        private string EmailField;
        
        private bool EmailOptOutField;
        
        private string EmailSalutationField;
        
        private string EmailSalutationCHField;
        
        private string EmailSalutationENField;
        
        private string EmailSalutationFRField;
        
        private string EmailSalutationGEField;
        
        private string EmailSalutationJPField;
        
        private string EncryptedIdField;
        
        private string EvaluationModeField;
        
        private string FaxField;
        
        private string FirstNameField;
        
        private bool HardwareTesterField;
        
        private string LanguageGUIDField;
        
        private string LastNameField;
        
        private string LeadSourceField;
        
        private string MailingCityField;
        
        private string MailingCountryField;
        
        private string MailingCountyField;
        
        private string MailingPostalCodeField;
        
        private string MailingStateField;
        
        private string MailingStreetField;
        
        private string MobilePhoneField;
        
        private string OptInMaterialField;
        
        private string OptInProductsField;
        
        private string PhoneField;
        
        private string ProductInterestsField;
        
        private bool ProfileEnabledField;
        
        private string SalutationField;
        
        private bool ShipInstallationDisksField;
        
        private string TitleField;
        
        private string UserGUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountGUID {
            get {
                return this.AccountGUIDField;
            }
            set {
                this.AccountGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Active {
            get {
                return this.ActiveField;
            }
            set {
                this.ActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ContactName {
            get {
                return this.ContactNameField;
            }
            set {
                this.ContactNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrencyGUID {
            get {
                return this.CurrencyGUIDField;
            }
            set {
                this.CurrencyGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                this.EmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EmailOptOut {
            get {
                return this.EmailOptOutField;
            }
            set {
                this.EmailOptOutField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailSalutation {
            get {
                return this.EmailSalutationField;
            }
            set {
                this.EmailSalutationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailSalutationCH {
            get {
                return this.EmailSalutationCHField;
            }
            set {
                this.EmailSalutationCHField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailSalutationEN {
            get {
                return this.EmailSalutationENField;
            }
            set {
                this.EmailSalutationENField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailSalutationFR {
            get {
                return this.EmailSalutationFRField;
            }
            set {
                this.EmailSalutationFRField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailSalutationGE {
            get {
                return this.EmailSalutationGEField;
            }
            set {
                this.EmailSalutationGEField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailSalutationJP {
            get {
                return this.EmailSalutationJPField;
            }
            set {
                this.EmailSalutationJPField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EncryptedId {
            get {
                return this.EncryptedIdField;
            }
            set {
                this.EncryptedIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EvaluationMode {
            get {
                return this.EvaluationModeField;
            }
            set {
                this.EvaluationModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Fax {
            get {
                return this.FaxField;
            }
            set {
                this.FaxField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                this.FirstNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HardwareTester {
            get {
                return this.HardwareTesterField;
            }
            set {
                this.HardwareTesterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LanguageGUID {
            get {
                return this.LanguageGUIDField;
            }
            set {
                this.LanguageGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                this.LastNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LeadSource {
            get {
                return this.LeadSourceField;
            }
            set {
                this.LeadSourceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailingCity {
            get {
                return this.MailingCityField;
            }
            set {
                this.MailingCityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailingCountry {
            get {
                return this.MailingCountryField;
            }
            set {
                this.MailingCountryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailingCounty {
            get {
                return this.MailingCountyField;
            }
            set {
                this.MailingCountyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailingPostalCode {
            get {
                return this.MailingPostalCodeField;
            }
            set {
                this.MailingPostalCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailingState {
            get {
                return this.MailingStateField;
            }
            set {
                this.MailingStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailingStreet {
            get {
                return this.MailingStreetField;
            }
            set {
                this.MailingStreetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobilePhone {
            get {
                return this.MobilePhoneField;
            }
            set {
                this.MobilePhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OptInMaterial {
            get {
                return this.OptInMaterialField;
            }
            set {
                this.OptInMaterialField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OptInProducts {
            get {
                return this.OptInProductsField;
            }
            set {
                this.OptInProductsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Phone {
            get {
                return this.PhoneField;
            }
            set {
                this.PhoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductInterests {
            get {
                return this.ProductInterestsField;
            }
            set {
                this.ProductInterestsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProfileEnabled {
            get {
                return this.ProfileEnabledField;
            }
            set {
                this.ProfileEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Salutation {
            get {
                return this.SalutationField;
            }
            set {
                this.SalutationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShipInstallationDisks {
            get {
                return this.ShipInstallationDisksField;
            }
            set {
                this.ShipInstallationDisksField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this.TitleField;
            }
            set {
                this.TitleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserGUID {
            get {
                return this.UserGUIDField;
            }
            set {
                this.UserGUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_PermissionSetMap", Namespace="http://schemas.datacontract.org/2004/07/LicenseManager.Contracts.Data")]
    public class LIC_PermissionSetMap : tempuri.org.PRT_DBObject {
        
        private string PermissionItemGUIDField;
        
        private string PermissionNameField;
        
        private string PermissionSetGUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PermissionItemGUID {
            get {
                return this.PermissionItemGUIDField;
            }
            set {
                this.PermissionItemGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PermissionName {
            get {
                return this.PermissionNameField;
            }
            set {
                this.PermissionNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PermissionSetGUID {
            get {
                return this.PermissionSetGUIDField;
            }
            set {
                this.PermissionSetGUIDField = value;
            }
        }
    }
}

#pragma warning restore 1591
