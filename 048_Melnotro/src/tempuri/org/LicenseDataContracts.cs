using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace tempuri.org
{
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "TZuoraLicense", Namespace = "http://tempuri.org/")]
    public class TZuoraLicense : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        private string LicenseGUIDField;
        private string ZuoraSubscriptionIdField;
        private bool ZuoraSubscriptionIdChangedField;
        private bool ZuoraAutoRenewField;
        private bool ZuoraAutoRenewChangedField;
        private string ZuoraStatusField;
        private bool ZuoraStatusChangedField;
        private string ZuoraResultField;
        private bool ZuoraResultChangedField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember(IsRequired = true)]
        public string LicenseGUID
        {
            get { return LicenseGUIDField; }
            set { LicenseGUIDField = value; }
        }

        [DataMember]
        public string ZuoraSubscriptionId
        {
            get { return ZuoraSubscriptionIdField; }
            set { ZuoraSubscriptionIdField = value; }
        }

        [DataMember(IsRequired = true)]
        public bool ZuoraSubscriptionIdChanged
        {
            get { return ZuoraSubscriptionIdChangedField; }
            set { ZuoraSubscriptionIdChangedField = value; }
        }

        [DataMember(Order = 3)]
        public bool ZuoraAutoRenew
        {
            get { return ZuoraAutoRenewField; }
            set { ZuoraAutoRenewField = value; }
        }

        [DataMember(IsRequired = true, Order = 4)]
        public bool ZuoraAutoRenewChanged
        {
            get { return ZuoraAutoRenewChangedField; }
            set { ZuoraAutoRenewChangedField = value; }
        }

        [DataMember(Order = 5)]
        public string ZuoraStatus
        {
            get { return ZuoraStatusField; }
            set { ZuoraStatusField = value; }
        }

        [DataMember(IsRequired = true, Order = 6)]
        public bool ZuoraStatusChanged
        {
            get { return ZuoraStatusChangedField; }
            set { ZuoraStatusChangedField = value; }
        }

        [DataMember(Order = 7)]
        public string ZuoraResult
        {
            get { return ZuoraResultField; }
            set { ZuoraResultField = value; }
        }

        [DataMember(IsRequired = true, Order = 8)]
        public bool ZuoraResultChanged
        {
            get { return ZuoraResultChangedField; }
            set { ZuoraResultChangedField = value; }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "EvaluationRequest", Namespace = "http://tempuri.org/")]
    public class EvaluationRequest : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        private string PermissionSetGUIDField;
        private string LicenseTypeGUIDField;
        private int DurationField;
        private int? UserCountField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember(IsRequired = true)]
        public string PermissionSetGUID
        {
            get { return PermissionSetGUIDField; }
            set { PermissionSetGUIDField = value; }
        }

        [DataMember(Order = 1)]
        public string LicenseTypeGUID
        {
            get { return LicenseTypeGUIDField; }
            set { LicenseTypeGUIDField = value; }
        }

        [DataMember(IsRequired = true, Order = 2)]
        public int Duration
        {
            get { return DurationField; }
            set { DurationField = value; }
        }

        [DataMember(Order = 3)]
        public int? UserCount
        {
            get { return UserCountField; }
            set { UserCountField = value; }
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "CreateLicensesData", Namespace = "http://tempuri.org/")]
    public class CreateLicensesData : IExtensibleDataObject
    {
        private ExtensionDataObject extensionDataField;
        private int OrderNumberField;
        private string LicenseTypeIdField;
        private string LicenseUsageIdField;
        private string GeoScopeIdField;
        private string PermissionSetIdField;
        private string ProductLineIdField;
        private string UserIdField;
        private string OrganizationIdField;
        private int UserCountField;
        private DateTime StartDateField;
        private DateTime? EndDateField;
        private DateTime? ExpiryDateField;
        private bool CreateGroupAdminField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember(IsRequired = true)]
        public int OrderNumber
        {
            get { return OrderNumberField; }
            set { OrderNumberField = value; }
        }

        [DataMember(IsRequired = true, Order = 1)]
        public string LicenseTypeId
        {
            get { return LicenseTypeIdField; }
            set { LicenseTypeIdField = value; }
        }

        [DataMember(IsRequired = true, Order = 2)]
        public string LicenseUsageId
        {
            get { return LicenseUsageIdField; }
            set { LicenseUsageIdField = value; }
        }

        [DataMember(IsRequired = true, Order = 3)]
        public string GeoScopeId
        {
            get { return GeoScopeIdField; }
            set { GeoScopeIdField = value; }
        }

        [DataMember(IsRequired = true, Order = 4)]
        public string PermissionSetId
        {
            get { return PermissionSetIdField; }
            set { PermissionSetIdField = value; }
        }

        [DataMember(IsRequired = true, Order = 5)]
        public string ProductLineId
        {
            get { return ProductLineIdField; }
            set { ProductLineIdField = value; }
        }

        [DataMember(IsRequired = true, Order = 6)]
        public string UserId
        {
            get { return UserIdField; }
            set { UserIdField = value; }
        }

        [DataMember(IsRequired = true, Order = 7)]
        public string OrganizationId
        {
            get { return OrganizationIdField; }
            set { OrganizationIdField = value; }
        }

        [DataMember(IsRequired = true, Order = 8)]
        public int UserCount
        {
            get { return UserCountField; }
            set { UserCountField = value; }
        }

        [DataMember(IsRequired = true, Order = 9)]
        public DateTime StartDate
        {
            get { return StartDateField; }
            set { StartDateField = value; }
        }

        [DataMember(Order = 10)]
        public DateTime? EndDate
        {
            get { return EndDateField; }
            set { EndDateField = value; }
        }

        [DataMember(Order = 11)]
        public DateTime? ExpiryDate
        {
            get { return ExpiryDateField; }
            set { ExpiryDateField = value; }
        }

        [DataMember(IsRequired = true, Order = 12)]
        public bool CreateGroupAdmin
        {
            get { return CreateGroupAdminField; }
            set { CreateGroupAdminField = value; }
        }
    }
}
