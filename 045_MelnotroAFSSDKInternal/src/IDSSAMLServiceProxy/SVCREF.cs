namespace Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IDS_SSOSettingsResult", Namespace="http://tempuri.org/")]
    public class IDS_SSOSettingsResult : object {
        private string PartnerNameField;
        private string SettingsGUIDField;
        private IDS_SSOStatusResult StatusField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PartnerName {
            get {
                return this.PartnerNameField;
            }
            set {
                this.PartnerNameField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SettingsGUID {
            get {
                return this.SettingsGUIDField;
            }
            set {
                this.SettingsGUIDField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IDS_SSOStatusResult Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BaseFault", Namespace="http://tempuri.org/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ClientFault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InsufficientPrivilegesFault))]
    public class BaseFault : object {
        private string CodeField;
        private string MessageField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Code {
            get {
                return this.CodeField;
            }
            set {
                this.CodeField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message {
            get {
                return this.MessageField;
            }
            set {
                this.MessageField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientFault", Namespace="http://tempuri.org/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InsufficientPrivilegesFault))]
    public class ClientFault : BaseFault {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InsufficientPrivilegesFault", Namespace="http://tempuri.org/")]
    public class InsufficientPrivilegesFault : ClientFault {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IDS_SAMLSettingBase", Namespace="http://tempuri.org/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IDS_SAMLSetting))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IDS_SAMLSettingResult))]
    public class IDS_SAMLSettingBase : object {
        private bool EnabledField;
        private string OrganizationGUIDField;
        private bool ScimEnabledField;
        private string SettingsGUIDField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                this.EnabledField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrganizationGUID {
            get {
                return this.OrganizationGUIDField;
            }
            set {
                this.OrganizationGUIDField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScimEnabled {
            get {
                return this.ScimEnabledField;
            }
            set {
                this.ScimEnabledField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SettingsGUID {
            get {
                return this.SettingsGUIDField;
            }
            set {
                this.SettingsGUIDField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IDS_SAMLSetting", Namespace="http://tempuri.org/")]
    public class IDS_SAMLSetting : IDS_SAMLSettingBase {
        private IDS_SAMLConfiguration ConfigField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IDS_SAMLConfiguration Config {
            get {
                return this.ConfigField;
            }
            set {
                this.ConfigField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IDS_SAMLSettingResult", Namespace="http://tempuri.org/")]
    public class IDS_SAMLSettingResult : IDS_SAMLSettingBase {
        private IDS_SAMLConfigurationResult ConfigField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IDS_SAMLConfigurationResult Config {
            get {
                return this.ConfigField;
            }
            set {
                this.ConfigField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IDS_SAMLConfigurationResult", Namespace="http://tempuri.org/")]
    public class IDS_SAMLConfigurationResult : object {
        private IDS_PartnerIdentityProviderConfiguration IdPConfigurationField;
        private IDS_ServiceProviderConfigurationResult SPConfigurationField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IDS_PartnerIdentityProviderConfiguration IdPConfiguration {
            get {
                return this.IdPConfigurationField;
            }
            set {
                this.IdPConfigurationField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IDS_ServiceProviderConfigurationResult SPConfiguration {
            get {
                return this.SPConfigurationField;
            }
            set {
                this.SPConfigurationField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IDS_SAMLConfiguration", Namespace="http://tempuri.org/")]
    public class IDS_SAMLConfiguration : object {
        private IDS_PartnerIdentityProviderConfiguration IdPConfigurationField;
        private IDS_SCIMConfiguration SCIMConfigurationField;
        private IDS_ServiceProviderConfiguration SPConfigurationField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IDS_PartnerIdentityProviderConfiguration IdPConfiguration {
            get {
                return this.IdPConfigurationField;
            }
            set {
                this.IdPConfigurationField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IDS_SCIMConfiguration SCIMConfiguration {
            get {
                return this.SCIMConfigurationField;
            }
            set {
                this.SCIMConfigurationField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IDS_ServiceProviderConfiguration SPConfiguration {
            get {
                return this.SPConfigurationField;
            }
            set {
                this.SPConfigurationField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IDS_PartnerIdentityProviderConfiguration", Namespace="http://tempuri.org/")]
    public class IDS_PartnerIdentityProviderConfiguration : object {
        
        private string AuthnContextField;
        
        private string AuthnContextComparisonField;
        
        private IDS_Certificate[] CertificatesField;
        
        private string ClockSkewField;
        
        private string DataEncryptionMethodField;
        
        private string DescriptionField;
        
        private string DigestMethodField;

        private bool? DisableAssertionReplayCheckField;

        private bool? DisableAudienceRestrictionCheckField;

        private bool? DisableAuthnContextCheckField;

        private bool? DisableDestinationCheckField;

        private bool? DisableIdPInitiatedSsoField;

        private bool? DisableInResponseToCheckField;

        private bool? DisableInboundLogoutField;

        private bool? DisableLogoutResponseStatusCheckField;

        private bool? DisableOutboundLogoutField;

        private bool? DisablePendingLogoutCheckField;

        private bool? DisableRecipientCheckField;

        private bool? DisableTimePeriodCheckField;

        private bool? ForceAuthnField;
        
        private string IssuerFormatField;
        
        private string KeyEncryptionMethodField;
        
        private string LogoutRequestLifeTimeField;
        
        private string NameField;
        
        private string NameIDFormatField;

        private bool? OverridePendingAuthnRequestField;
        
        private string ProviderNameField;

        private bool? SignAuthnRequestField;

        private bool? SignLogoutRequestField;

        private bool? SignLogoutResponseField;
        
        private string SignatureMethodField;
        
        private string SingleLogoutServiceBindingField;
        
        private string SingleLogoutServiceResponseUrlField;
        
        private string SingleLogoutServiceUrlField;
        
        private string SingleSignOnServiceBindingField;
        
        private string SingleSignOnServiceUrlField;

        private bool? UseEmbeddedCertificateField;

        private bool? WantAssertionEncryptedField;

        private bool? WantAssertionOrResponseSignedField;

        private bool? WantAssertionSignedField;
        
        private string WantDigestMethodField;

        private bool? WantLogoutRequestSignedField;

        private bool? WantLogoutResponseSignedField;

        private bool? WantSAMLResponseSignedField;
        
        private string WantSignatureMethodField;

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AuthnContext {
            get {
                return this.AuthnContextField;
            }
            set {
                this.AuthnContextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string AuthnContextComparison {
            get {
                return this.AuthnContextComparisonField;
            }
            set {
                this.AuthnContextComparisonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IDS_Certificate[] Certificates {
            get {
                return this.CertificatesField;
            }
            set {
                this.CertificatesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ClockSkew {
            get {
                return this.ClockSkewField;
            }
            set {
                this.ClockSkewField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DataEncryptionMethod {
            get {
                return this.DataEncryptionMethodField;
            }
            set {
                this.DataEncryptionMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DigestMethod {
            get {
                return this.DigestMethodField;
            }
            set {
                this.DigestMethodField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? DisableAssertionReplayCheck {
            get {
                return this.DisableAssertionReplayCheckField;
            }
            set {
                this.DisableAssertionReplayCheckField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? DisableAudienceRestrictionCheck {
            get {
                return this.DisableAudienceRestrictionCheckField;
            }
            set {
                this.DisableAudienceRestrictionCheckField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? DisableAuthnContextCheck {
            get {
                return this.DisableAuthnContextCheckField;
            }
            set {
                this.DisableAuthnContextCheckField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? DisableDestinationCheck {
            get {
                return this.DisableDestinationCheckField;
            }
            set {
                this.DisableDestinationCheckField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? DisableIdPInitiatedSso {
            get {
                return this.DisableIdPInitiatedSsoField;
            }
            set {
                this.DisableIdPInitiatedSsoField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? DisableInResponseToCheck {
            get {
                return this.DisableInResponseToCheckField;
            }
            set {
                this.DisableInResponseToCheckField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? DisableInboundLogout {
            get {
                return this.DisableInboundLogoutField;
            }
            set {
                this.DisableInboundLogoutField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? DisableLogoutResponseStatusCheck {
            get {
                return this.DisableLogoutResponseStatusCheckField;
            }
            set {
                this.DisableLogoutResponseStatusCheckField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? DisableOutboundLogout {
            get {
                return this.DisableOutboundLogoutField;
            }
            set {
                this.DisableOutboundLogoutField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? DisablePendingLogoutCheck {
            get {
                return this.DisablePendingLogoutCheckField;
            }
            set {
                this.DisablePendingLogoutCheckField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? DisableRecipientCheck {
            get {
                return this.DisableRecipientCheckField;
            }
            set {
                this.DisableRecipientCheckField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? DisableTimePeriodCheck {
            get {
                return this.DisableTimePeriodCheckField;
            }
            set {
                this.DisableTimePeriodCheckField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? ForceAuthn {
            get {
                return this.ForceAuthnField;
            }
            set {
                this.ForceAuthnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string IssuerFormat {
            get {
                return this.IssuerFormatField;
            }
            set {
                this.IssuerFormatField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string KeyEncryptionMethod {
            get {
                return this.KeyEncryptionMethodField;
            }
            set {
                this.KeyEncryptionMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string LogoutRequestLifeTime {
            get {
                return this.LogoutRequestLifeTimeField;
            }
            set {
                this.LogoutRequestLifeTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string NameIDFormat {
            get {
                return this.NameIDFormatField;
            }
            set {
                this.NameIDFormatField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? OverridePendingAuthnRequest {
            get {
                return this.OverridePendingAuthnRequestField;
            }
            set {
                this.OverridePendingAuthnRequestField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ProviderName {
            get {
                return this.ProviderNameField;
            }
            set {
                this.ProviderNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? SignAuthnRequest {
            get {
                return this.SignAuthnRequestField;
            }
            set {
                this.SignAuthnRequestField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? SignLogoutRequest {
            get {
                return this.SignLogoutRequestField;
            }
            set {
                this.SignLogoutRequestField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? SignLogoutResponse {
            get {
                return this.SignLogoutResponseField;
            }
            set {
                this.SignLogoutResponseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SignatureMethod {
            get {
                return this.SignatureMethodField;
            }
            set {
                this.SignatureMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SingleLogoutServiceBinding {
            get {
                return this.SingleLogoutServiceBindingField;
            }
            set {
                this.SingleLogoutServiceBindingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SingleLogoutServiceResponseUrl {
            get {
                return this.SingleLogoutServiceResponseUrlField;
            }
            set {
                this.SingleLogoutServiceResponseUrlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SingleLogoutServiceUrl {
            get {
                return this.SingleLogoutServiceUrlField;
            }
            set {
                this.SingleLogoutServiceUrlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SingleSignOnServiceBinding {
            get {
                return this.SingleSignOnServiceBindingField;
            }
            set {
                this.SingleSignOnServiceBindingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SingleSignOnServiceUrl {
            get {
                return this.SingleSignOnServiceUrlField;
            }
            set {
                this.SingleSignOnServiceUrlField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? UseEmbeddedCertificate {
            get {
                return this.UseEmbeddedCertificateField;
            }
            set {
                this.UseEmbeddedCertificateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? WantAssertionEncrypted {
            get {
                return this.WantAssertionEncryptedField;
            }
            set {
                this.WantAssertionEncryptedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? WantAssertionOrResponseSigned {
            get {
                return this.WantAssertionOrResponseSignedField;
            }
            set {
                this.WantAssertionOrResponseSignedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? WantAssertionSigned {
            get {
                return this.WantAssertionSignedField;
            }
            set {
                this.WantAssertionSignedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string WantDigestMethod {
            get {
                return this.WantDigestMethodField;
            }
            set {
                this.WantDigestMethodField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? WantLogoutRequestSigned {
            get {
                return this.WantLogoutRequestSignedField;
            }
            set {
                this.WantLogoutRequestSignedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? WantLogoutResponseSigned {
            get {
                return this.WantLogoutResponseSignedField;
            }
            set {
                this.WantLogoutResponseSignedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public bool? WantSAMLResponseSigned {
            get {
                return this.WantSAMLResponseSignedField;
            }
            set {
                this.WantSAMLResponseSignedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string WantSignatureMethod {
            get {
                return this.WantSignatureMethodField;
            }
            set {
                this.WantSignatureMethodField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IDS_SCIMConfiguration", Namespace="http://tempuri.org/")]
    public class IDS_SCIMConfiguration : object {
        private string ApiTokenField;
        private string BaseUrlField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ApiToken {
            get {
                return this.ApiTokenField;
            }
            set {
                this.ApiTokenField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BaseUrl {
            get {
                return this.BaseUrlField;
            }
            set {
                this.BaseUrlField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IDS_ServiceProviderConfiguration", Namespace="http://tempuri.org/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IDS_ServiceProviderConfigurationResult))]
    public class IDS_ServiceProviderConfiguration : object {
        private string AssertionConsumerServiceUrlField;
        private string DescriptionField;
        private string NameField;
        private string SingleLogoutServiceUrlField;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string AssertionConsumerServiceUrl {
            get {
                return this.AssertionConsumerServiceUrlField;
            }
            set {
                this.AssertionConsumerServiceUrlField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string SingleLogoutServiceUrl {
            get {
                return this.SingleLogoutServiceUrlField;
            }
            set {
                this.SingleLogoutServiceUrlField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IDS_Certificate", Namespace="http://tempuri.org/")]
    public class IDS_Certificate : object {
        private string CertificateGUIDField;
        private string CertificateStringField;
        private IDS_CertificateType CertificateTypeField;
        private IDS_CertificateUse CertificateUseField;
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CertificateGUID {
            get {
                return this.CertificateGUIDField;
            }
            set {
                this.CertificateGUIDField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CertificateString {
            get {
                return this.CertificateStringField;
            }
            set {
                this.CertificateStringField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IDS_CertificateType CertificateType {
            get {
                return this.CertificateTypeField;
            }
            set {
                this.CertificateTypeField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IDS_CertificateUse CertificateUse {
            get {
                return this.CertificateUseField;
            }
            set {
                this.CertificateUseField = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IDS_ServiceProviderConfigurationResult", Namespace="http://tempuri.org/")]
    public class IDS_ServiceProviderConfigurationResult : IDS_ServiceProviderConfiguration {
        
        private IDS_Certificate[] CertificatesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IDS_Certificate[] Certificates {
            get {
                return this.CertificatesField;
            }
            set {
                this.CertificatesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IDS_User", Namespace="http://tempuri.org/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IDS_CreateUser))]
    public class IDS_User : object {
        
        private string UserIdField;
        
        private string AccountIdField;
        
        private string UserNameField;
        
        private string DomainField;
        
        private string FirstNameField;
        
        private string LastNameField;
        
        private string FullNameField;
        
        private string EmailField;
        
        private string OrganisationField;

        private bool PrimaryAdministratorField;

        private System.DateTime LastLoginDateField;

        private System.DateTime LastModifiedDateField;
        
        private IDS_Parameters ParametersField;
        
        private IDS_Assets GroupsField;
        
        private IDS_Assets SpacesField;

        private IDS_AuthType AuthTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string UserId {
            get {
                return this.UserIdField;
            }
            set {
                this.UserIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string AccountId {
            get {
                return this.AccountIdField;
            }
            set {
                this.AccountIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                this.UserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Domain {
            get {
                return this.DomainField;
            }
            set {
                this.DomainField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string FirstName {
            get {
                return this.FirstNameField;
            }
            set {
                this.FirstNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string LastName {
            get {
                return this.LastNameField;
            }
            set {
                this.LastNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string FullName {
            get {
                return this.FullNameField;
            }
            set {
                this.FullNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                this.EmailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Organisation {
            get {
                return this.OrganisationField;
            }
            set {
                this.OrganisationField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=9)]
        public bool PrimaryAdministrator {
            get {
                return this.PrimaryAdministratorField;
            }
            set {
                this.PrimaryAdministratorField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public System.DateTime LastLoginDate {
            get {
                return this.LastLoginDateField;
            }
            set {
                this.LastLoginDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=11)]
        public System.DateTime LastModifiedDate {
            get {
                return this.LastModifiedDateField;
            }
            set {
                this.LastModifiedDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public IDS_Parameters Parameters {
            get {
                return this.ParametersField;
            }
            set {
                this.ParametersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public IDS_Assets Groups {
            get {
                return this.GroupsField;
            }
            set {
                this.GroupsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public IDS_Assets Spaces {
            get {
                return this.SpacesField;
            }
            set {
                this.SpacesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Order=15)]
        public IDS_AuthType AuthType {
            get {
                return this.AuthTypeField;
            }
            set {
                this.AuthTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IDS_Parameters", Namespace="http://tempuri.org/")]
    public class IDS_Parameters : object {
        
        private _IDS_ParameterList RecordsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public _IDS_ParameterList Records {
            get {
                return this.RecordsField;
            }
            set {
                this.RecordsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="IDS_Assets", Namespace="http://tempuri.org/")]
    public class IDS_Assets : object {
        
        private _IDS_ParametersList RecordsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public _IDS_ParametersList Records {
            get {
                return this.RecordsField;
            }
            set {
                this.RecordsField = value;
            }
        }
    }
}
