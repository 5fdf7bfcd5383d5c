namespace Melnotro.AFSSDK.Internal.InternalClients.LicenseApi
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using Melnotro.AFSSDK.Internal.InternalClients.IDS;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://tempuri.org/", ConfigurationName = "InternalClients.LicenseApi.LicenseManagerInternalService")]
    public interface ILicenseManagerInternalService
    {

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/AllowedOperations", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/AllowedOperationsResp" +
            "onse", Name = "AllowedOperations")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        InternalOperation[] AllowedOperations(string sessionId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/AllowedOperations", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/AllowedOperationsResp" +
            "onse", Name = "AllowedOperations")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task<InternalOperation[]> AllowedOperationsAsync(string sessionId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/QueryPermissionSets", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/QueryPermissionSetsResp" +
            "onse", Name = "QueryPermissionSets")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        LIC_PermissionSet[] QueryPermissionSets(string sessionId, string filter, string permissionSetFamilyId, int offset, int count);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/QueryPermissionSets", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/QueryPermissionSetsResp" +
            "onse", Name = "QueryPermissionSets")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task<LIC_PermissionSet[]> QueryPermissionSetsAsync(string sessionId, string filter, string permissionSetFamilyId, int offset, int count);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/GetPermissionSetHierarchy", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/GetPermissionSetHier" +
            "archyResponse", Name = "GetPermissionSetHierarchy")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        LIC_PermissionSetHierarchy GetPermissionSetHierarchy(string sessionId, string permissionSetId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/GetPermissionSetHierarchy", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/GetPermissionSetHier" +
            "archyResponse", Name = "GetPermissionSetHierarchy")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task<LIC_PermissionSetHierarchy> GetPermissionSetHierarchyAsync(string sessionId, string permissionSetId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/CreatePermissionSet", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/CreatePermissionSet" +
            "Response", Name = "CreatePermissionSet")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        string CreatePermissionSet(string sessionId, string name, string permissionSetFamilyId, string productLineId, LIC_PermissionSetItem[] permissionSetItems, LIC_PermissionSet parentPermissionSet);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/CreatePermissionSet", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/CreatePermissionSet" +
            "Response", Name = "CreatePermissionSet")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task<string> CreatePermissionSetAsync(string sessionId, string name, string permissionSetFamilyId, string productLineId, LIC_PermissionSetItem[] permissionSetItems, LIC_PermissionSet parentPermissionSet);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/UpdatePermissionSet", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/UpdatePermissionSet" +
            "Response", Name = "UpdatePermissionSet")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void UpdatePermissionSet(string sessionId, string id, string name, LIC_PermissionSetItem[] permissionSetItems, LIC_PermissionSet parentPermissionSet, string permissionSetFamilyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/UpdatePermissionSet", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/UpdatePermissionSet" +
            "Response", Name = "UpdatePermissionSet")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task UpdatePermissionSetAsync(string sessionId, string id, string name, LIC_PermissionSetItem[] permissionSetItems, LIC_PermissionSet parentPermissionSet, string permissionSetFamilyId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/DeletePermissionSet", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/DeletePermissionSet" +
            "Response", Name = "DeletePermissionSet")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void DeletePermissionSet(string sessionId, string id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/DeletePermissionSet", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/DeletePermissionSet" +
            "Response", Name = "DeletePermissionSet")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task DeletePermissionSetAsync(string sessionId, string id);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/QueryPermissionSetFamilie" +
            "s", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/QueryPermissionSetFamiliesRespons" +
            "e", Name = "QueryPermissionSetFamilies")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        LIC_PermissionSetFamily[] QueryPermissionSetFamilies(string sessionId, string name, int offset, int count);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/QueryPermissionSetFamilie" +
            "s", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/QueryPermissionSetFamiliesRespons" +
            "e", Name = "QueryPermissionSetFamilies")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task<LIC_PermissionSetFamily[]> QueryPermissionSetFamiliesAsync(string sessionId, string name, int offset, int count);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/QueryProductLines", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/QueryProductLinesRes" +
            "ponse", Name = "QueryProductLines")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        LIC_ProductLine[] QueryProductLines(string sessionId, string name, int offset, int count);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/QueryProductLines", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/QueryProductLinesRes" +
            "ponse", Name = "QueryProductLines")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task<LIC_ProductLine[]> QueryProductLinesAsync(string sessionId, string name, int offset, int count);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/QueryPermissionItems", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/QueryPermissionItemsR" +
            "esponse", Name = "QueryPermissionItems")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        LIC_PermissionSetItem[] QueryPermissionItems(string sessionId, string name, string productLineId, int offset, int count);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/QueryPermissionItems", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/QueryPermissionItemsR" +
            "esponse", Name = "QueryPermissionItems")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task<LIC_PermissionSetItem[]> QueryPermissionItemsAsync(string sessionId, string name, string productLineId, int offset, int count);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/QueryProducts", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/QueryProductsResponse", Name = "QueryProducts")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        LIC_Product[] QueryProducts(string sessionId, string name, int offset, int count);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/QueryProducts", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/QueryProductsResponse", Name = "QueryProducts")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task<LIC_Product[]> QueryProductsAsync(string sessionId, string name, int offset, int count);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/QueryLicenses", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/QueryLicensesResponse", Name = "QueryLicenses")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        LIC_LicenseExt[] QueryLicenses(string sessionId, string[] ids, string permissionSetId, string filter, string accountId, int offset, int count);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/QueryLicenses", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/QueryLicensesResponse", Name = "QueryLicenses")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task<LIC_LicenseExt[]> QueryLicensesAsync(string sessionId, string[] ids, string permissionSetId, string filter, string accountId, int offset, int count);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/GetLicenseTypes", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/GetLicenseTypesRespo" +
            "nse", Name = "GetLicenseTypes")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        LIC_LicenseKind[] GetLicenseTypes(string sessionId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/GetLicenseTypes", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/GetLicenseTypesRespo" +
            "nse", Name = "GetLicenseTypes")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task<LIC_LicenseKind[]> GetLicenseTypesAsync(string sessionId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/GetLicenseUsages", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/GetLicenseUsagesRespon" +
            "se", Name = "GetLicenseUsages")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        LIC_LicenseUsage[] GetLicenseUsages(string sessionId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/GetLicenseUsages", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/GetLicenseUsagesRespon" +
            "se", Name = "GetLicenseUsages")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task<LIC_LicenseUsage[]> GetLicenseUsagesAsync(string sessionId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/GetLicenseGeographicScope" +
            "s", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/GetLicenseGeographicScopesRespon" +
            "se", Name = "GetLicenseGeographicScopes")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        LIC_LicenseGeographicScope[] GetLicenseGeographicScopes(string sessionId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/GetLicenseGeographicScope" +
            "s", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/GetLicenseGeographicScopesRespon" +
            "se", Name = "GetLicenseGeographicScopes")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task<LIC_LicenseGeographicScope[]> GetLicenseGeographicScopesAsync(string sessionId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/CreateLicense", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/CreateLicenseRe" +
            "sponse", Name = "CreateLicense")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        string CreateLicense(string sessionId, CreateLicenseRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/CreateLicense", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/CreateLicenseRe" +
            "sponse", Name = "CreateLicense")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task<string> CreateLicenseAsync(string sessionId, CreateLicenseRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/UpdateLicense", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/UpdateLicense" +
            "Response", Name = "UpdateLicense")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void UpdateLicense(string sessionId, string licenseId, string contactId, System.Nullable<System.DateTime> endDate, System.Nullable<System.DateTime> expiryDate, System.Nullable<int> seatCount);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/UpdateLicense", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/UpdateLicense" +
            "Response", Name = "UpdateLicense")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task UpdateLicenseAsync(string sessionId, string licenseId, string contactId, System.Nullable<System.DateTime> endDate, System.Nullable<System.DateTime> expiryDate, System.Nullable<int> seatCount);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/UpdateLicenseFromSalesForce", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/UpdateLicen" +
            "seFromSalesForceResponse", Name = "UpdateLicenseFromSalesForce")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void UpdateLicenseFromSalesForce(string sessionId, UpdateLicenseFromSFRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/UpdateLicenseFromSalesForce", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/UpdateLicen" +
            "seFromSalesForceResponse", Name = "UpdateLicenseFromSalesForce")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task UpdateLicenseFromSalesForceAsync(string sessionId, UpdateLicenseFromSFRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/DeleteLicense", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/DeleteLicense" +
            "Response", Name = "DeleteLicense")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void DeleteLicense(string sessionId, string licenseId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/DeleteLicense", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/DeleteLicense" +
            "Response", Name = "DeleteLicense")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task DeleteLicenseAsync(string sessionId, string licenseId);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/UpdatePermissionSetItem", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/UpdatePermission" +
            "SetItemResponse", Name = "UpdatePermissionSetItem")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void UpdatePermissionSetItem(string sessionId, string id, string name);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/UpdatePermissionSetItem", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/UpdatePermission" +
            "SetItemResponse", Name = "UpdatePermissionSetItem")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task UpdatePermissionSetItemAsync(string sessionId, string id, string name);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/CreateEvaluationObject", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/CreateEvaluationObject" +
            "Response", Name = "CreateEvaluationObject")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        string CreateEvaluationObject(string sessionId, string userId, string licenseId, bool activated, System.Nullable<System.DateTime> activationDate, System.Nullable<System.DateTime> expirationDate);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/CreateEvaluationObject", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/CreateEvaluationObject" +
            "Response", Name = "CreateEvaluationObject")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task<string> CreateEvaluationObjectAsync(string sessionId, string userId, string licenseId, bool activated, System.Nullable<System.DateTime> activationDate, System.Nullable<System.DateTime> expirationDate);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/QueryLicenseParameters", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/QueryLicenseParamete" +
            "rsResponse", Name = "QueryLicenseParameters")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        LIC_LicenseParameter[] QueryLicenseParameters(string sessionId, string licenseId, int offset, int batchSize);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/QueryLicenseParameters", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/QueryLicenseParamete" +
            "rsResponse", Name = "QueryLicenseParameters")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task<LIC_LicenseParameter[]> QueryLicenseParametersAsync(string sessionId, string licenseId, int offset, int batchSize);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/CreateOrUpdateLicenseParam" +
            "eter", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/CreateOrUpdateLicenseParame" +
            "terResponse", Name = "CreateOrUpdateLicenseParameter")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        LIC_LicenseParameter CreateOrUpdateLicenseParameter(string sessionId, string licenseId, string name, string value);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/CreateOrUpdateLicenseParam" +
            "eter", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/CreateOrUpdateLicenseParame" +
            "terResponse", Name = "CreateOrUpdateLicenseParameter")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task<LIC_LicenseParameter> CreateOrUpdateLicenseParameterAsync(string sessionId, string licenseId, string name, string value);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/DeleteLicenseParameter", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/DeleteLicensePara" +
            "meterResponse", Name = "DeleteLicenseParameter")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        void DeleteLicenseParameter(string sessionId, string licenseId, string name);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/ILicenseManagerInternalService/DeleteLicenseParameter", ReplyAction = "http://tempuri.org/ILicenseManagerInternalService/DeleteLicensePara" +
            "meterResponse", Name = "DeleteLicenseParameter")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Threading.Tasks.Task DeleteLicenseParameterAsync(string sessionId, string licenseId, string name);
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "CreateLicenseRequest", Namespace = "http://tempuri.org/")]
    public class CreateLicenseRequest : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string ContactGuidField;

        private System.Nullable<System.DateTime> EndDateField;

        private System.Nullable<System.DateTime> ExpiryDateField;

        private string GeographicScopeIdField;

        private bool IsPersonalField;

        private string LicenseAssignmentContextGuidField;

        private string LicenseAssignmentEntityIdField;

        private string LicenseAssignmentTypeNameField;

        private string LicenseTypeIdField;

        private string LicenseUsageIdField;

        private string PermissionSetIdField;

        private string ProductIdField;

        private System.Nullable<System.DateTime> StartDateField;

        private int UserCountField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public string ContactGuid
        {
            get
            {
                return this.ContactGuidField;
            }
            set
            {
                this.ContactGuidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public System.Nullable<System.DateTime> EndDate
        {
            get
            {
                return this.EndDateField;
            }
            set
            {
                this.EndDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public System.Nullable<System.DateTime> ExpiryDate
        {
            get
            {
                return this.ExpiryDateField;
            }
            set
            {
                this.ExpiryDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public string GeographicScopeId
        {
            get
            {
                return this.GeographicScopeIdField;
            }
            set
            {
                this.GeographicScopeIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public bool IsPersonal
        {
            get
            {
                return this.IsPersonalField;
            }
            set
            {
                this.IsPersonalField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicenseAssignmentContextGuid
        {
            get
            {
                return this.LicenseAssignmentContextGuidField;
            }
            set
            {
                this.LicenseAssignmentContextGuidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicenseAssignmentEntityId
        {
            get
            {
                return this.LicenseAssignmentEntityIdField;
            }
            set
            {
                this.LicenseAssignmentEntityIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LicenseAssignmentTypeName
        {
            get
            {
                return this.LicenseAssignmentTypeNameField;
            }
            set
            {
                this.LicenseAssignmentTypeNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public string LicenseTypeId
        {
            get
            {
                return this.LicenseTypeIdField;
            }
            set
            {
                this.LicenseTypeIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public string LicenseUsageId
        {
            get
            {
                return this.LicenseUsageIdField;
            }
            set
            {
                this.LicenseUsageIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public string PermissionSetId
        {
            get
            {
                return this.PermissionSetIdField;
            }
            set
            {
                this.PermissionSetIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductId
        {
            get
            {
                return this.ProductIdField;
            }
            set
            {
                this.ProductIdField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> StartDate
        {
            get
            {
                return this.StartDateField;
            }
            set
            {
                this.StartDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public int UserCount
        {
            get
            {
                return this.UserCountField;
            }
            set
            {
                this.UserCountField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "UpdateLicenseFromSFRequest", Namespace = "http://tempuri.org/")]
    public class UpdateLicenseFromSFRequest : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string ContactGuidField;

        private System.Nullable<System.DateTime> EndDateField;

        private System.Nullable<System.DateTime> ExpiryDateField;

        private string GeographicScopeGuidField;

        private string GuidField;

        private bool IsActiveField;

        private string LicenseTypeGuidField;

        private string LicenseUsageGuidField;

        private string OwnerAccountGuidField;

        private string PermissionSetGuidField;

        private string ProductLineGuidField;

        private System.Nullable<System.DateTime> StartDateField;

        private int UserCountField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public string ContactGuid
        {
            get
            {
                return this.ContactGuidField;
            }
            set
            {
                this.ContactGuidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public System.Nullable<System.DateTime> EndDate
        {
            get
            {
                return this.EndDateField;
            }
            set
            {
                this.EndDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public System.Nullable<System.DateTime> ExpiryDate
        {
            get
            {
                return this.ExpiryDateField;
            }
            set
            {
                this.ExpiryDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public string GeographicScopeGuid
        {
            get
            {
                return this.GeographicScopeGuidField;
            }
            set
            {
                this.GeographicScopeGuidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public string Guid
        {
            get
            {
                return this.GuidField;
            }
            set
            {
                this.GuidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public bool IsActive
        {
            get
            {
                return this.IsActiveField;
            }
            set
            {
                this.IsActiveField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public string LicenseTypeGuid
        {
            get
            {
                return this.LicenseTypeGuidField;
            }
            set
            {
                this.LicenseTypeGuidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public string LicenseUsageGuid
        {
            get
            {
                return this.LicenseUsageGuidField;
            }
            set
            {
                this.LicenseUsageGuidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public string OwnerAccountGuid
        {
            get
            {
                return this.OwnerAccountGuidField;
            }
            set
            {
                this.OwnerAccountGuidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public string PermissionSetGuid
        {
            get
            {
                return this.PermissionSetGuidField;
            }
            set
            {
                this.PermissionSetGuidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductLineGuid
        {
            get
            {
                return this.ProductLineGuidField;
            }
            set
            {
                this.ProductLineGuidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public System.Nullable<System.DateTime> StartDate
        {
            get
            {
                return this.StartDateField;
            }
            set
            {
                this.StartDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public int UserCount
        {
            get
            {
                return this.UserCountField;
            }
            set
            {
                this.UserCountField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "LIC_LicenseParameter", Namespace = "http://tempuri.org/")]
    public class LIC_LicenseParameter : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string GUIDField;

        private string NameField;

        private string ValueField;

        private string LicenseGUIDField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public string GUID
        {
            get
            {
                return this.GUIDField;
            }
            set
            {
                this.GUIDField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
        public string Value
        {
            get
            {
                return this.ValueField;
            }
            set
            {
                this.ValueField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired = true, Order = 3)]
        public string LicenseGUID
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
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "BaseFault", Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ClientFault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InsufficientPrivilegesFault))]
    public class BaseFault : object, System.Runtime.Serialization.IExtensibleDataObject
    {

        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private string CodeField;

        private string MessageField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Code
        {
            get
            {
                return this.CodeField;
            }
            set
            {
                this.CodeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "ClientFault", Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InsufficientPrivilegesFault))]
    public class ClientFault : BaseFault
    {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "InsufficientPrivilegesFault", Namespace = "http://tempuri.org/")]
    public class InsufficientPrivilegesFault : ClientFault
    {
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LicenseManagerInternalServiceClient : System.ServiceModel.ClientBase<ILicenseManagerInternalService>, ILicenseManagerInternalService
    {

        public LicenseManagerInternalServiceClient()
        {
        }

        public LicenseManagerInternalServiceClient(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
        }

        public LicenseManagerInternalServiceClient(string endpointConfigurationName, string remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public LicenseManagerInternalServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
            base(endpointConfigurationName, remoteAddress)
        {
        }

        public LicenseManagerInternalServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress)
        {
        }

        public InternalOperation[] AllowedOperations(string sessionId)
        {
            return base.Channel.AllowedOperations(sessionId);
        }

        public System.Threading.Tasks.Task<InternalOperation[]> AllowedOperationsAsync(string sessionId)
        {
            return base.Channel.AllowedOperationsAsync(sessionId);
        }

        public LIC_PermissionSet[] QueryPermissionSets(string sessionId, string filter, string permissionSetFamilyId, int offset, int count)
        {
            return base.Channel.QueryPermissionSets(sessionId, filter, permissionSetFamilyId, offset, count);
        }

        public System.Threading.Tasks.Task<LIC_PermissionSet[]> QueryPermissionSetsAsync(string sessionId, string filter, string permissionSetFamilyId, int offset, int count)
        {
            return base.Channel.QueryPermissionSetsAsync(sessionId, filter, permissionSetFamilyId, offset, count);
        }

        public LIC_PermissionSetHierarchy GetPermissionSetHierarchy(string sessionId, string permissionSetId)
        {
            return base.Channel.GetPermissionSetHierarchy(sessionId, permissionSetId);
        }

        public System.Threading.Tasks.Task<LIC_PermissionSetHierarchy> GetPermissionSetHierarchyAsync(string sessionId, string permissionSetId)
        {
            return base.Channel.GetPermissionSetHierarchyAsync(sessionId, permissionSetId);
        }

        public string CreatePermissionSet(string sessionId, string name, string permissionSetFamilyId, string productLineId, LIC_PermissionSetItem[] permissionSetItems, LIC_PermissionSet parentPermissionSet)
        {
            return base.Channel.CreatePermissionSet(sessionId, name, permissionSetFamilyId, productLineId, permissionSetItems, parentPermissionSet);
        }

        public System.Threading.Tasks.Task<string> CreatePermissionSetAsync(string sessionId, string name, string permissionSetFamilyId, string productLineId, LIC_PermissionSetItem[] permissionSetItems, LIC_PermissionSet parentPermissionSet)
        {
            return base.Channel.CreatePermissionSetAsync(sessionId, name, permissionSetFamilyId, productLineId, permissionSetItems, parentPermissionSet);
        }

        public void UpdatePermissionSet(string sessionId, string id, string name, LIC_PermissionSetItem[] permissionSetItems, LIC_PermissionSet parentPermissionSet, string permissionSetFamilyId)
        {
            base.Channel.UpdatePermissionSet(sessionId, id, name, permissionSetItems, parentPermissionSet, permissionSetFamilyId);
        }

        public System.Threading.Tasks.Task UpdatePermissionSetAsync(string sessionId, string id, string name, LIC_PermissionSetItem[] permissionSetItems, LIC_PermissionSet parentPermissionSet, string permissionSetFamilyId)
        {
            return base.Channel.UpdatePermissionSetAsync(sessionId, id, name, permissionSetItems, parentPermissionSet, permissionSetFamilyId);
        }

        public void DeletePermissionSet(string sessionId, string id)
        {
            base.Channel.DeletePermissionSet(sessionId, id);
        }

        public System.Threading.Tasks.Task DeletePermissionSetAsync(string sessionId, string id)
        {
            return base.Channel.DeletePermissionSetAsync(sessionId, id);
        }

        public LIC_PermissionSetFamily[] QueryPermissionSetFamilies(string sessionId, string name, int offset, int count)
        {
            return base.Channel.QueryPermissionSetFamilies(sessionId, name, offset, count);
        }

        public System.Threading.Tasks.Task<LIC_PermissionSetFamily[]> QueryPermissionSetFamiliesAsync(string sessionId, string name, int offset, int count)
        {
            return base.Channel.QueryPermissionSetFamiliesAsync(sessionId, name, offset, count);
        }

        public LIC_ProductLine[] QueryProductLines(string sessionId, string name, int offset, int count)
        {
            return base.Channel.QueryProductLines(sessionId, name, offset, count);
        }

        public System.Threading.Tasks.Task<LIC_ProductLine[]> QueryProductLinesAsync(string sessionId, string name, int offset, int count)
        {
            return base.Channel.QueryProductLinesAsync(sessionId, name, offset, count);
        }

        public LIC_PermissionSetItem[] QueryPermissionItems(string sessionId, string name, string productLineId, int offset, int count)
        {
            return base.Channel.QueryPermissionItems(sessionId, name, productLineId, offset, count);
        }

        public System.Threading.Tasks.Task<LIC_PermissionSetItem[]> QueryPermissionItemsAsync(string sessionId, string name, string productLineId, int offset, int count)
        {
            return base.Channel.QueryPermissionItemsAsync(sessionId, name, productLineId, offset, count);
        }

        public LIC_Product[] QueryProducts(string sessionId, string name, int offset, int count)
        {
            return base.Channel.QueryProducts(sessionId, name, offset, count);
        }

        public System.Threading.Tasks.Task<LIC_Product[]> QueryProductsAsync(string sessionId, string name, int offset, int count)
        {
            return base.Channel.QueryProductsAsync(sessionId, name, offset, count);
        }

        public LIC_LicenseExt[] QueryLicenses(string sessionId, string[] ids, string permissionSetId, string filter, string accountId, int offset, int count)
        {
            return base.Channel.QueryLicenses(sessionId, ids, permissionSetId, filter, accountId, offset, count);
        }

        public System.Threading.Tasks.Task<LIC_LicenseExt[]> QueryLicensesAsync(string sessionId, string[] ids, string permissionSetId, string filter, string accountId, int offset, int count)
        {
            return base.Channel.QueryLicensesAsync(sessionId, ids, permissionSetId, filter, accountId, offset, count);
        }

        public LIC_LicenseKind[] GetLicenseTypes(string sessionId)
        {
            return base.Channel.GetLicenseTypes(sessionId);
        }

        public System.Threading.Tasks.Task<LIC_LicenseKind[]> GetLicenseTypesAsync(string sessionId)
        {
            return base.Channel.GetLicenseTypesAsync(sessionId);
        }

        public LIC_LicenseUsage[] GetLicenseUsages(string sessionId)
        {
            return base.Channel.GetLicenseUsages(sessionId);
        }

        public System.Threading.Tasks.Task<LIC_LicenseUsage[]> GetLicenseUsagesAsync(string sessionId)
        {
            return base.Channel.GetLicenseUsagesAsync(sessionId);
        }

        public LIC_LicenseGeographicScope[] GetLicenseGeographicScopes(string sessionId)
        {
            return base.Channel.GetLicenseGeographicScopes(sessionId);
        }

        public System.Threading.Tasks.Task<LIC_LicenseGeographicScope[]> GetLicenseGeographicScopesAsync(string sessionId)
        {
            return base.Channel.GetLicenseGeographicScopesAsync(sessionId);
        }

        public string CreateLicense(string sessionId, CreateLicenseRequest request)
        {
            return base.Channel.CreateLicense(sessionId, request);
        }

        public System.Threading.Tasks.Task<string> CreateLicenseAsync(string sessionId, CreateLicenseRequest request)
        {
            return base.Channel.CreateLicenseAsync(sessionId, request);
        }

        public void UpdateLicense(string sessionId, string licenseId, string contactId, System.Nullable<System.DateTime> endDate, System.Nullable<System.DateTime> expiryDate, System.Nullable<int> seatCount)
        {
            base.Channel.UpdateLicense(sessionId, licenseId, contactId, endDate, expiryDate, seatCount);
        }

        public System.Threading.Tasks.Task UpdateLicenseAsync(string sessionId, string licenseId, string contactId, System.Nullable<System.DateTime> endDate, System.Nullable<System.DateTime> expiryDate, System.Nullable<int> seatCount)
        {
            return base.Channel.UpdateLicenseAsync(sessionId, licenseId, contactId, endDate, expiryDate, seatCount);
        }

        public void UpdateLicenseFromSalesForce(string sessionId, UpdateLicenseFromSFRequest request)
        {
            base.Channel.UpdateLicenseFromSalesForce(sessionId, request);
        }

        public System.Threading.Tasks.Task UpdateLicenseFromSalesForceAsync(string sessionId, UpdateLicenseFromSFRequest request)
        {
            return base.Channel.UpdateLicenseFromSalesForceAsync(sessionId, request);
        }

        public void DeleteLicense(string sessionId, string licenseId)
        {
            base.Channel.DeleteLicense(sessionId, licenseId);
        }

        public System.Threading.Tasks.Task DeleteLicenseAsync(string sessionId, string licenseId)
        {
            return base.Channel.DeleteLicenseAsync(sessionId, licenseId);
        }

        public void UpdatePermissionSetItem(string sessionId, string id, string name)
        {
            base.Channel.UpdatePermissionSetItem(sessionId, id, name);
        }

        public System.Threading.Tasks.Task UpdatePermissionSetItemAsync(string sessionId, string id, string name)
        {
            return base.Channel.UpdatePermissionSetItemAsync(sessionId, id, name);
        }

        public string CreateEvaluationObject(string sessionId, string userId, string licenseId, bool activated, System.Nullable<System.DateTime> activationDate, System.Nullable<System.DateTime> expirationDate)
        {
            return base.Channel.CreateEvaluationObject(sessionId, userId, licenseId, activated, activationDate, expirationDate);
        }

        public System.Threading.Tasks.Task<string> CreateEvaluationObjectAsync(string sessionId, string userId, string licenseId, bool activated, System.Nullable<System.DateTime> activationDate, System.Nullable<System.DateTime> expirationDate)
        {
            return base.Channel.CreateEvaluationObjectAsync(sessionId, userId, licenseId, activated, activationDate, expirationDate);
        }

        public LIC_LicenseParameter[] QueryLicenseParameters(string sessionId, string licenseId, int offset, int batchSize)
        {
            return base.Channel.QueryLicenseParameters(sessionId, licenseId, offset, batchSize);
        }

        public System.Threading.Tasks.Task<LIC_LicenseParameter[]> QueryLicenseParametersAsync(string sessionId, string licenseId, int offset, int batchSize)
        {
            return base.Channel.QueryLicenseParametersAsync(sessionId, licenseId, offset, batchSize);
        }

        public LIC_LicenseParameter CreateOrUpdateLicenseParameter(string sessionId, string licenseId, string name, string value)
        {
            return base.Channel.CreateOrUpdateLicenseParameter(sessionId, licenseId, name, value);
        }

        public System.Threading.Tasks.Task<LIC_LicenseParameter> CreateOrUpdateLicenseParameterAsync(string sessionId, string licenseId, string name, string value)
        {
            return base.Channel.CreateOrUpdateLicenseParameterAsync(sessionId, licenseId, name, value);
        }

        public void DeleteLicenseParameter(string sessionId, string licenseId, string name)
        {
            base.Channel.DeleteLicenseParameter(sessionId, licenseId, name);
        }

        public System.Threading.Tasks.Task DeleteLicenseParameterAsync(string sessionId, string licenseId, string name)
        {
            return base.Channel.DeleteLicenseParameterAsync(sessionId, licenseId, name);
        }
    }

    public class LicenseManagerInternalClient : LicenseManagerInternalServiceClient
    {
        public LicenseManagerInternalClient(string serviceUrl)
            : base(WcfUtils.CreateBindingByUrl(serviceUrl), new EndpointAddress(serviceUrl))
        {
            ClientUtils.SetDefaultBehaviors(Endpoint, nameof(LicenseManagerInternalClient));
        }

        public LIC_PermissionSet[] QueryPermissionSets(string sessionId, string filter, int offset, int count)
        {
            return QueryPermissionSetsAsync(sessionId, filter, null, offset, count).GetAwaiter().GetResult();
        }

        public LIC_PermissionSet[] GetPermissionSetsByFamilyId(string sessionId, string permissionSetFamilyId, int offset, int count)
        {
            return QueryPermissionSetsAsync(sessionId, null, permissionSetFamilyId, offset, count).GetAwaiter().GetResult();
        }

        public LIC_LicenseExt[] QueryLicenses(string sessionId, string filter, string accountId, int offset, int count)
        {
            return QueryLicensesAsync(sessionId, null, null, filter, accountId, offset, count).GetAwaiter().GetResult();
        }

        public LIC_LicenseExt[] QueryLicenses(string sessionId, string[] ids, int offset, int count)
        {
            return QueryLicensesAsync(sessionId, ids, null, null, null, offset, count).GetAwaiter().GetResult();
        }

        public LIC_LicenseExt[] GetLicensesByPermissionSetId(string sessionId, string permissionSetId, string accountId, int offset, int count)
        {
            return QueryLicensesAsync(sessionId, null, permissionSetId, null, accountId, offset, count).GetAwaiter().GetResult();
        }

        public LIC_LicenseExt GetLicenseByIdAsync(string sessionId, string id)
        {
            return QueryLicensesAsync(sessionId, new[] { id }, null, null, null, 0, 1).GetAwaiter().GetResult().FirstOrDefault();
        }
    }
}
