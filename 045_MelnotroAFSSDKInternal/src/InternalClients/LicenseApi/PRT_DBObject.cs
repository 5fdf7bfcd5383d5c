namespace Melnotro.AFSSDK.Internal.InternalClients.LicenseApi {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PRT_DBObject", Namespace="http://tempuri.org/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LIC_PermissionSetFamily))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LIC_ProductLine))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LIC_Product))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LIC_License))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LIC_LicenseExt))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LIC_LicenseKind))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LIC_LicenseUsage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LIC_LicenseGeographicScope))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LIC_PermissionSetMap))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LIC_PermissionSetItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LIC_PermissionSet))]
    public class PRT_DBObject : PRT_Object {
        
        private System.DateTime CreatedAtField;
        
        private string CreatedByGUIDField;
        
        private string LastModifiedByGUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreatedAt {
            get {
                return this.CreatedAtField;
            }
            set {
                this.CreatedAtField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string CreatedByGUID {
            get {
                return this.CreatedByGUIDField;
            }
            set {
                this.CreatedByGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string LastModifiedByGUID {
            get {
                return this.LastModifiedByGUIDField;
            }
            set {
                this.LastModifiedByGUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_PermissionSetFamily", Namespace="http://tempuri.org/")]
    public class LIC_PermissionSetFamily : PRT_DBObject {
        
        private string FamilyNameField;
        
        private string ProductLineGuidField;
        
        private System.Nullable<int> SequenceField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string FamilyName {
            get {
                return this.FamilyNameField;
            }
            set {
                this.FamilyNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ProductLineGuid {
            get {
                return this.ProductLineGuidField;
            }
            set {
                this.ProductLineGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Nullable<int> Sequence {
            get {
                return this.SequenceField;
            }
            set {
                this.SequenceField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_ProductLine", Namespace="http://tempuri.org/")]
    public class LIC_ProductLine : PRT_DBObject {
        
        private string ProductLineNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ProductLineName {
            get {
                return this.ProductLineNameField;
            }
            set {
                this.ProductLineNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_Product", Namespace="http://tempuri.org/")]
    public class LIC_Product : PRT_DBObject {
        
        private bool ActiveField;
        
        private string ProductNameField;
        
        private string ProductCodeField;
        
        private string PublisherGUIDField;
        
        private string ProductTypeGUIDField;
        
        private string NewProductGUIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool Active {
            get {
                return this.ActiveField;
            }
            set {
                this.ActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ProductName {
            get {
                return this.ProductNameField;
            }
            set {
                this.ProductNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string ProductCode {
            get {
                return this.ProductCodeField;
            }
            set {
                this.ProductCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string PublisherGUID {
            get {
                return this.PublisherGUIDField;
            }
            set {
                this.PublisherGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string ProductTypeGUID {
            get {
                return this.ProductTypeGUIDField;
            }
            set {
                this.ProductTypeGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public string NewProductGUID {
            get {
                return this.NewProductGUIDField;
            }
            set {
                this.NewProductGUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_License", Namespace="http://tempuri.org/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LIC_LicenseExt))]
    public class LIC_License : PRT_DBObject {
        
        private string AutonameField;
        
        private string ActivationCodeField;
        
        private string ContactFirstNameField;
        
        private string ContactLastNameField;
        
        private string LicenseTypeNameField;
        
        private string LicenseUsageNameField;
        
        private string PermissionSetNameField;
        
        private string PermissionSetFamilyNameField;
        
        private int PermissionSetFamilySequenceField;
        
        private int PermissionSetCapabilitySequenceField;
        
        private string ContactGUIDField;
        
        private string LicenseKindGUIDField;
        
        private string LicenseUsageGUIDField;
        
        private string PermissionSetGUIDField;
        
        private string OwnerAccountGUIDField;
        
        private string OwnershipCertificateGUIDField;
        
        private string BoardUniqueIdField;
        
        private string Summer08PermissionSetEntitlementGUIDField;
        
        private string GeographicScopeGUIDField;
        
        private string GeographicScopeNameField;
        
        private string PlatformOSField;
        
        private string CampaignCodeField;
        
        private string ProductLineGUIDField;
        
        private string ProductGUIDField;
        
        private int UserCountField;
        
        private int DurationDaysField;
        
        private System.Nullable<System.DateTime> StartDateField;
        
        private System.Nullable<System.DateTime> EndDateField;
        
        private bool LicenseEnabledField;
        
        private System.Nullable<System.DateTime> RightToUpgradeExpiryDateField;
        
        private string SubscriptionGUIDField;
        
        private int SerialNumberField;
        
        private bool IsActiveField;
        
        private string ZuoraSubscriptionIdField;
        
        private bool ZuoraAutoRenewField;
        
        private string ZuoraStatusField;
        
        private string ZuoraResultField;
        
        private string DesignCapabilityGuidField;
        
        private string PermissionSetFamilyGuidField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Autoname {
            get {
                return this.AutonameField;
            }
            set {
                this.AutonameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string ActivationCode {
            get {
                return this.ActivationCodeField;
            }
            set {
                this.ActivationCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string ContactFirstName {
            get {
                return this.ContactFirstNameField;
            }
            set {
                this.ContactFirstNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string ContactLastName {
            get {
                return this.ContactLastNameField;
            }
            set {
                this.ContactLastNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string LicenseTypeName {
            get {
                return this.LicenseTypeNameField;
            }
            set {
                this.LicenseTypeNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public string LicenseUsageName {
            get {
                return this.LicenseUsageNameField;
            }
            set {
                this.LicenseUsageNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public string PermissionSetName {
            get {
                return this.PermissionSetNameField;
            }
            set {
                this.PermissionSetNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public string PermissionSetFamilyName {
            get {
                return this.PermissionSetFamilyNameField;
            }
            set {
                this.PermissionSetFamilyNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public int PermissionSetFamilySequence {
            get {
                return this.PermissionSetFamilySequenceField;
            }
            set {
                this.PermissionSetFamilySequenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        public int PermissionSetCapabilitySequence {
            get {
                return this.PermissionSetCapabilitySequenceField;
            }
            set {
                this.PermissionSetCapabilitySequenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public string ContactGUID {
            get {
                return this.ContactGUIDField;
            }
            set {
                this.ContactGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public string LicenseKindGUID {
            get {
                return this.LicenseKindGUIDField;
            }
            set {
                this.LicenseKindGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public string LicenseUsageGUID {
            get {
                return this.LicenseUsageGUIDField;
            }
            set {
                this.LicenseUsageGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public string PermissionSetGUID {
            get {
                return this.PermissionSetGUIDField;
            }
            set {
                this.PermissionSetGUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
        public string OwnerAccountGUID {
            get {
                return this.OwnerAccountGUIDField;
            }
            set {
                this.OwnerAccountGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=15)]
        public string OwnershipCertificateGUID {
            get {
                return this.OwnershipCertificateGUIDField;
            }
            set {
                this.OwnershipCertificateGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public string BoardUniqueId {
            get {
                return this.BoardUniqueIdField;
            }
            set {
                this.BoardUniqueIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=17)]
        public string Summer08PermissionSetEntitlementGUID {
            get {
                return this.Summer08PermissionSetEntitlementGUIDField;
            }
            set {
                this.Summer08PermissionSetEntitlementGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=18)]
        public string GeographicScopeGUID {
            get {
                return this.GeographicScopeGUIDField;
            }
            set {
                this.GeographicScopeGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=19)]
        public string GeographicScopeName {
            get {
                return this.GeographicScopeNameField;
            }
            set {
                this.GeographicScopeNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=20)]
        public string PlatformOS {
            get {
                return this.PlatformOSField;
            }
            set {
                this.PlatformOSField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=21)]
        public string CampaignCode {
            get {
                return this.CampaignCodeField;
            }
            set {
                this.CampaignCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=22)]
        public string ProductLineGUID {
            get {
                return this.ProductLineGUIDField;
            }
            set {
                this.ProductLineGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=23)]
        public string ProductGUID {
            get {
                return this.ProductGUIDField;
            }
            set {
                this.ProductGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=24)]
        public int UserCount {
            get {
                return this.UserCountField;
            }
            set {
                this.UserCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=25)]
        public int DurationDays {
            get {
                return this.DurationDaysField;
            }
            set {
                this.DurationDaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public System.Nullable<System.DateTime> StartDate {
            get {
                return this.StartDateField;
            }
            set {
                this.StartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=27)]
        public System.Nullable<System.DateTime> EndDate {
            get {
                return this.EndDateField;
            }
            set {
                this.EndDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=28)]
        public bool LicenseEnabled {
            get {
                return this.LicenseEnabledField;
            }
            set {
                this.LicenseEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=29)]
        public System.Nullable<System.DateTime> RightToUpgradeExpiryDate {
            get {
                return this.RightToUpgradeExpiryDateField;
            }
            set {
                this.RightToUpgradeExpiryDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=30)]
        public string SubscriptionGUID {
            get {
                return this.SubscriptionGUIDField;
            }
            set {
                this.SubscriptionGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=31)]
        public int SerialNumber {
            get {
                return this.SerialNumberField;
            }
            set {
                this.SerialNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=32)]
        public bool IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                this.IsActiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=33)]
        public string ZuoraSubscriptionId {
            get {
                return this.ZuoraSubscriptionIdField;
            }
            set {
                this.ZuoraSubscriptionIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=34)]
        public bool ZuoraAutoRenew {
            get {
                return this.ZuoraAutoRenewField;
            }
            set {
                this.ZuoraAutoRenewField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=35)]
        public string ZuoraStatus {
            get {
                return this.ZuoraStatusField;
            }
            set {
                this.ZuoraStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=36)]
        public string ZuoraResult {
            get {
                return this.ZuoraResultField;
            }
            set {
                this.ZuoraResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=37)]
        public string DesignCapabilityGuid {
            get {
                return this.DesignCapabilityGuidField;
            }
            set {
                this.DesignCapabilityGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=38)]
        public string PermissionSetFamilyGuid {
            get {
                return this.PermissionSetFamilyGuidField;
            }
            set {
                this.PermissionSetFamilyGuidField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_LicenseExt", Namespace="http://tempuri.org/")]
    public class LIC_LicenseExt : LIC_License {
        
        private string ContactUserNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ContactUserName {
            get {
                return this.ContactUserNameField;
            }
            set {
                this.ContactUserNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_LicenseKind", Namespace="http://tempuri.org/")]
    public class LIC_LicenseKind : PRT_DBObject {
        
        private string LicenseKindNameField;
        
        private string DescriptionField;
        
        private string Description_FrenchField;
        
        private string Description_GermanField;
        
        private string Description_SimplifiedChineseField;
        
        private string Description_JapaneseField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string LicenseKindName {
            get {
                return this.LicenseKindNameField;
            }
            set {
                this.LicenseKindNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string Description_French {
            get {
                return this.Description_FrenchField;
            }
            set {
                this.Description_FrenchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string Description_German {
            get {
                return this.Description_GermanField;
            }
            set {
                this.Description_GermanField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string Description_SimplifiedChinese {
            get {
                return this.Description_SimplifiedChineseField;
            }
            set {
                this.Description_SimplifiedChineseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public string Description_Japanese {
            get {
                return this.Description_JapaneseField;
            }
            set {
                this.Description_JapaneseField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_LicenseUsage", Namespace="http://tempuri.org/")]
    public class LIC_LicenseUsage : PRT_DBObject {
        
        private string UsageNameField;
        
        private string DescriptionField;
        
        private string Description_FrenchField;
        
        private string Description_GermanField;
        
        private string Description_SimplifiedChineseField;
        
        private string Description_JapaneseField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string UsageName {
            get {
                return this.UsageNameField;
            }
            set {
                this.UsageNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string Description_French {
            get {
                return this.Description_FrenchField;
            }
            set {
                this.Description_FrenchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string Description_German {
            get {
                return this.Description_GermanField;
            }
            set {
                this.Description_GermanField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string Description_SimplifiedChinese {
            get {
                return this.Description_SimplifiedChineseField;
            }
            set {
                this.Description_SimplifiedChineseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public string Description_Japanese {
            get {
                return this.Description_JapaneseField;
            }
            set {
                this.Description_JapaneseField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_LicenseGeographicScope", Namespace="http://tempuri.org/")]
    public class LIC_LicenseGeographicScope : PRT_DBObject {
        
        private string GeographicScopeNameField;
        
        private string DescriptionField;
        
        private string Description_FrenchField;
        
        private string Description_GermanField;
        
        private string Description_SimplifiedChineseField;
        
        private string Description_JapaneseField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string GeographicScopeName {
            get {
                return this.GeographicScopeNameField;
            }
            set {
                this.GeographicScopeNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string Description_French {
            get {
                return this.Description_FrenchField;
            }
            set {
                this.Description_FrenchField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string Description_German {
            get {
                return this.Description_GermanField;
            }
            set {
                this.Description_GermanField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string Description_SimplifiedChinese {
            get {
                return this.Description_SimplifiedChineseField;
            }
            set {
                this.Description_SimplifiedChineseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public string Description_Japanese {
            get {
                return this.Description_JapaneseField;
            }
            set {
                this.Description_JapaneseField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_PermissionSetMap", Namespace="http://schemas.datacontract.org/2004/07/LicenseManager.Contracts.Data")]
    public class LIC_PermissionSetMap : PRT_DBObject {
        
        private string PermissionItemGUIDField;
        
        private string PermissionNameField;
        
        private string PermissionSetGUIDField;
        
        private string SourcePermissionSetGUIDField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SourcePermissionSetGUID {
            get {
                return this.SourcePermissionSetGUIDField;
            }
            set {
                this.SourcePermissionSetGUIDField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_PermissionSetItem", Namespace="http://schemas.datacontract.org/2004/07/LicenseManager.Contracts.Data")]
    public class LIC_PermissionSetItem : PRT_DBObject {
        
        private string ProductLineGUIDField;
        
        private string PublisherGUIDField;
        
        private string PermissionNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string ProductLineGUID {
            get {
                return this.ProductLineGUIDField;
            }
            set {
                this.ProductLineGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string PublisherGUID {
            get {
                return this.PublisherGUIDField;
            }
            set {
                this.PublisherGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string PermissionName {
            get {
                return this.PermissionNameField;
            }
            set {
                this.PermissionNameField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LIC_PermissionSetHierarchy", Namespace="http://tempuri.org/")]
    public class LIC_PermissionSetHierarchy : System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private CynovioListOfLIC_PermissionSetN9IXULyb TopLevelChildPermissionSetsField;
        
        private CynovioListOfLIC_PermissionSetN9IXULyb TopLevelParentPermissionSetsField;
        
        private CynovioListOfLIC_PermissionSetN9IXULyb ParentPermissionSetsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public CynovioListOfLIC_PermissionSetN9IXULyb TopLevelChildPermissionSets {
            get {
                return this.TopLevelChildPermissionSetsField;
            }
            set {
                this.TopLevelChildPermissionSetsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public CynovioListOfLIC_PermissionSetN9IXULyb TopLevelParentPermissionSets {
            get {
                return this.TopLevelParentPermissionSetsField;
            }
            set {
                this.TopLevelParentPermissionSetsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public CynovioListOfLIC_PermissionSetN9IXULyb ParentPermissionSets {
            get {
                return this.ParentPermissionSetsField;
            }
            set {
                this.ParentPermissionSetsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="CynovioListOfLIC_PermissionSetMaplyhNaBZO", Namespace="http://tempuri.org/", ItemName="item")]
    public class CynovioListOfLIC_PermissionSetMaplyhNaBZO : System.Collections.Generic.List<LIC_PermissionSetMap> {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="CynovioListOfLIC_PermissionSetN9IXULyb", Namespace="http://tempuri.org/", ItemName="item")]
    public class CynovioListOfLIC_PermissionSetN9IXULyb : System.Collections.Generic.List<LIC_PermissionSet> {
    }
}
