namespace tempuri.org
{
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_LicenseUsage", Namespace="http://tempuri.org/")]
    public class LIC_LicenseUsage : PRT_DBObject {
        
        private string usageNameField;

        private string descriptionField;

        private string description_FrenchField;

        private string description_GermanField;

        private string description_SimplifiedChineseField;

        private string description_JapaneseField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string UsageName {
            get {
                return this.usageNameField;
            }
            set {
                this.usageNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string Description_French {
            get {
                return this.description_FrenchField;
            }
            set {
                this.description_FrenchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string Description_German {
            get {
                return this.description_GermanField;
            }
            set {
                this.description_GermanField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string Description_SimplifiedChinese {
            get {
                return this.description_SimplifiedChineseField;
            }
            set {
                this.description_SimplifiedChineseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public string Description_Japanese {
            get {
                return this.description_JapaneseField;
            }
            set {
                this.description_JapaneseField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_LicenseKind", Namespace="http://tempuri.org/")]
    public class LIC_LicenseKind : PRT_DBObject {
        
        private string licenseKindNameField;

        private string descriptionField;

        private string description_FrenchField;

        private string description_GermanField;

        private string description_SimplifiedChineseField;

        private string description_JapaneseField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string LicenseKindName {
            get {
                return this.licenseKindNameField;
            }
            set {
                this.licenseKindNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string Description_French {
            get {
                return this.description_FrenchField;
            }
            set {
                this.description_FrenchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string Description_German {
            get {
                return this.description_GermanField;
            }
            set {
                this.description_GermanField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string Description_SimplifiedChinese {
            get {
                return this.description_SimplifiedChineseField;
            }
            set {
                this.description_SimplifiedChineseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public string Description_Japanese {
            get {
                return this.description_JapaneseField;
            }
            set {
                this.description_JapaneseField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_PermissionSet", Namespace="http://tempuri.org/")]
    public class LIC_PermissionSet : PRT_DBObject {
        
        private string setNameField;

        private string familyGUIDField;

        private string productLineGUIDField;

        private string publisherGUIDField;

        private string designCapabilityGUIDField;

        private CynovioListOfLIC_PermissionSetMaplyhNaBZO permissionMapField;

        private string familyNameField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string SetName {
            get {
                return this.setNameField;
            }
            set {
                this.setNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string FamilyGUID {
            get {
                return this.familyGUIDField;
            }
            set {
                this.familyGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string ProductLineGUID {
            get {
                return this.productLineGUIDField;
            }
            set {
                this.productLineGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string PublisherGUID {
            get {
                return this.publisherGUIDField;
            }
            set {
                this.publisherGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string DesignCapabilityGUID {
            get {
                return this.designCapabilityGUIDField;
            }
            set {
                this.designCapabilityGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public CynovioListOfLIC_PermissionSetMaplyhNaBZO PermissionMap {
            get {
                return this.permissionMapField;
            }
            set {
                this.permissionMapField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string FamilyName {
            get {
                return this.familyNameField;
            }
            set {
                this.familyNameField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_Product", Namespace="http://tempuri.org/")]
    public class LIC_Product : PRT_DBObject {
        
        private bool activeField;

        private string productNameField;

        private string productCodeField;

        private string publisherGUIDField;

        private string productTypeGUIDField;

        private string newProductGUIDField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ProductName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string ProductCode {
            get {
                return this.productCodeField;
            }
            set {
                this.productCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string PublisherGUID {
            get {
                return this.publisherGUIDField;
            }
            set {
                this.publisherGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string ProductTypeGUID {
            get {
                return this.productTypeGUIDField;
            }
            set {
                this.productTypeGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string NewProductGUID {
            get {
                return this.newProductGUIDField;
            }
            set {
                this.newProductGUIDField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_LicenseGeographicScope", Namespace="http://tempuri.org/")]
    public class LIC_LicenseGeographicScope : PRT_DBObject {
        
        private string geographicScopeNameField;

        private string descriptionField;

        private string description_FrenchField;

        private string description_GermanField;

        private string description_SimplifiedChineseField;

        private string description_JapaneseField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string GeographicScopeName {
            get {
                return this.geographicScopeNameField;
            }
            set {
                this.geographicScopeNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string Description_French {
            get {
                return this.description_FrenchField;
            }
            set {
                this.description_FrenchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string Description_German {
            get {
                return this.description_GermanField;
            }
            set {
                this.description_GermanField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string Description_SimplifiedChinese {
            get {
                return this.description_SimplifiedChineseField;
            }
            set {
                this.description_SimplifiedChineseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public string Description_Japanese {
            get {
                return this.description_JapaneseField;
            }
            set {
                this.description_JapaneseField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_ProductMap", Namespace="http://tempuri.org/")]
    public class LIC_ProductMap : PRT_DBObject {
        
        private string productGUIDField;

        private string productLineGUIDField;

        private string permissionSetGUIDField;

        private string licenseTypeGUIDField;

        private string licenseUsageGUIDField;

        private string geographicScopeGUIDField;

        private int licenseDurationField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ProductGUID {
            get {
                return this.productGUIDField;
            }
            set {
                this.productGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ProductLineGUID {
            get {
                return this.productLineGUIDField;
            }
            set {
                this.productLineGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string PermissionSetGUID {
            get {
                return this.permissionSetGUIDField;
            }
            set {
                this.permissionSetGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string LicenseTypeGUID {
            get {
                return this.licenseTypeGUIDField;
            }
            set {
                this.licenseTypeGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string LicenseUsageGUID {
            get {
                return this.licenseUsageGUIDField;
            }
            set {
                this.licenseUsageGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public string GeographicScopeGUID {
            get {
                return this.geographicScopeGUIDField;
            }
            set {
                this.geographicScopeGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public int LicenseDuration {
            get {
                return this.licenseDurationField;
            }
            set {
                this.licenseDurationField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrtContactGroup", Namespace="http://tempuri.org/")]
    public class PrtContactGroup : PRT_Object {
        
        private string groupNameField;

        private string groupGUIDField;

        private string accountGUIDField;

        private string ownerContactGUIDField;

        private bool activeField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string GroupName {
            get {
                return this.groupNameField;
            }
            set {
                this.groupNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string GroupGUID {
            get {
                return this.groupGUIDField;
            }
            set {
                this.groupGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string AccountGUID {
            get {
                return this.accountGUIDField;
            }
            set {
                this.accountGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string OwnerContactGUID {
            get {
                return this.ownerContactGUIDField;
            }
            set {
                this.ownerContactGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public bool Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExchangeRate", Namespace="http://tempuri.org/")]
    public class ExchangeRate : PRT_Object {
        
        private string autoNameField;

        private string currencyCodeField;

        private double rateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AutoName {
            get {
                return this.autoNameField;
            }
            set {
                this.autoNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrencyCode {
            get {
                return this.currencyCodeField;
            }
            set {
                this.currencyCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Rate {
            get {
                return this.rateField;
            }
            set {
                this.rateField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TZuoraSubscription", Namespace="http://tempuri.org/")]
    public class TZuoraSubscription : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string zuoraSubscriptionIdField;

        private string productGUIDField;

        private string productLineGUIDField;

        private string userGUIDField;

        private string orgGUIDField;

        private int userCountField;

        private System.DateTime startDateField;

        private System.DateTime endDateField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ZuoraSubscriptionId {
            get {
                return this.zuoraSubscriptionIdField;
            }
            set {
                this.zuoraSubscriptionIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string ProductGUID {
            get {
                return this.productGUIDField;
            }
            set {
                this.productGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string ProductLineGUID {
            get {
                return this.productLineGUIDField;
            }
            set {
                this.productLineGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string UserGUID {
            get {
                return this.userGUIDField;
            }
            set {
                this.userGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string OrgGUID {
            get {
                return this.orgGUIDField;
            }
            set {
                this.orgGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int UserCount {
            get {
                return this.userCountField;
            }
            set {
                this.userCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
    }
}
