namespace Melnotro.AFSSDK.Internal.InternalClients.LicenseApi {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Melnotro.AFSSDK.Internal.InternalClients.LicenseApi.ILicenseManagerInternalService")]
    public interface ILicenseManagerInternalService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOperationsEndpoint/AllowedOperations", ReplyAction="http://tempuri.org/IOperationsEndpoint/AllowedOperationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(InsufficientPrivilegesFault), Action="http://tempuri.org/IOperationsEndpoint/AllowedOperationsInsufficientPrivilegesFaultFault" +
            "", Name="InsufficientPrivilegesFault")]
        InternalOperation[] AllowedOperations(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IOperationsEndpoint/AllowedOperations", ReplyAction="http://tempuri.org/IOperationsEndpoint/AllowedOperationsResponse")]
        System.Threading.Tasks.Task<InternalOperation[]> AllowedOperationsAsync(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/QueryPermissionSets", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/QueryPermissionSetsResponse")]
        LIC_PermissionSet[] QueryPermissionSets(string sessionId, string filter, string permissionSetFamilyId, int offset, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/QueryPermissionSets", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/QueryPermissionSetsResponse")]
        System.Threading.Tasks.Task<LIC_PermissionSet[]> QueryPermissionSetsAsync(string sessionId, string filter, string permissionSetFamilyId, int offset, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/GetPermissionSetHierarchy", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/GetPermissionSetHierarchyResp" +
            "onse")]
        LIC_PermissionSetHierarchy GetPermissionSetHierarchy(string sessionId, string permissionSetId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/GetPermissionSetHierarchy", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/GetPermissionSetHierarchyResp" +
            "onse")]
        System.Threading.Tasks.Task<LIC_PermissionSetHierarchy> GetPermissionSetHierarchyAsync(string sessionId, string permissionSetId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/CreatePermissionSet", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/CreatePermissionSetRespon" +
            "se")]
        string CreatePermissionSet(string sessionId, string name, string permissionSetFamilyId, string productLineId, LIC_PermissionSetItem[] permissionSetItems, LIC_PermissionSet parentPermissionSet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/CreatePermissionSet", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/CreatePermissionSetRespon" +
            "se")]
        System.Threading.Tasks.Task<string> CreatePermissionSetAsync(string sessionId, string name, string permissionSetFamilyId, string productLineId, LIC_PermissionSetItem[] permissionSetItems, LIC_PermissionSet parentPermissionSet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/UpdatePermissionSet", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/UpdatePermissionSetRespon" +
            "se")]
        void UpdatePermissionSet(string sessionId, string id, string name, LIC_PermissionSetItem[] permissionSetItems, LIC_PermissionSet parentPermissionSet, string permissionSetFamilyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/UpdatePermissionSet", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/UpdatePermissionSetRespon" +
            "se")]
        System.Threading.Tasks.Task UpdatePermissionSetAsync(string sessionId, string id, string name, LIC_PermissionSetItem[] permissionSetItems, LIC_PermissionSet parentPermissionSet, string permissionSetFamilyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/DeletePermissionSet", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/DeletePermissionSetRespon" +
            "se")]
        void DeletePermissionSet(string sessionId, string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/DeletePermissionSet", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/DeletePermissionSetRespon" +
            "se")]
        System.Threading.Tasks.Task DeletePermissionSetAsync(string sessionId, string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/QueryPermissionSetFamilies", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/QueryPermissionSetFamiliesRes" +
            "ponse")]
        LIC_PermissionSetFamily[] QueryPermissionSetFamilies(string sessionId, string name, int offset, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/QueryPermissionSetFamilies", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/QueryPermissionSetFamiliesRes" +
            "ponse")]
        System.Threading.Tasks.Task<LIC_PermissionSetFamily[]> QueryPermissionSetFamiliesAsync(string sessionId, string name, int offset, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/QueryProductLines", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/QueryProductLinesResponse")]
        LIC_ProductLine[] QueryProductLines(string sessionId, string name, int offset, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/QueryProductLines", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/QueryProductLinesResponse")]
        System.Threading.Tasks.Task<LIC_ProductLine[]> QueryProductLinesAsync(string sessionId, string name, int offset, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/QueryPermissionItems", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/QueryPermissionItemsResponse")]
        LIC_PermissionSetItem[] QueryPermissionItems(string sessionId, string name, string productLineId, int offset, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/QueryPermissionItems", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/QueryPermissionItemsResponse")]
        System.Threading.Tasks.Task<LIC_PermissionSetItem[]> QueryPermissionItemsAsync(string sessionId, string name, string productLineId, int offset, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/QueryProducts", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/QueryProductsResponse")]
        LIC_Product[] QueryProducts(string sessionId, string name, int offset, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/QueryProducts", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/QueryProductsResponse")]
        System.Threading.Tasks.Task<LIC_Product[]> QueryProductsAsync(string sessionId, string name, int offset, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/QueryLicenses", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/QueryLicensesResponse")]
        LIC_LicenseExt[] QueryLicenses(string sessionId, string[] ids, string permissionSetId, string filter, string accountId, int offset, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/QueryLicenses", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/QueryLicensesResponse")]
        System.Threading.Tasks.Task<LIC_LicenseExt[]> QueryLicensesAsync(string sessionId, string[] ids, string permissionSetId, string filter, string accountId, int offset, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/GetLicenseTypes", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/GetLicenseTypesResponse")]
        LIC_LicenseKind[] GetLicenseTypes(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/GetLicenseTypes", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/GetLicenseTypesResponse")]
        System.Threading.Tasks.Task<LIC_LicenseKind[]> GetLicenseTypesAsync(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/GetLicenseUsages", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/GetLicenseUsagesResponse")]
        LIC_LicenseUsage[] GetLicenseUsages(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/GetLicenseUsages", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/GetLicenseUsagesResponse")]
        System.Threading.Tasks.Task<LIC_LicenseUsage[]> GetLicenseUsagesAsync(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/GetLicenseGeographicScopes", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/GetLicenseGeographicScopesR" +
            "esponse")]
        LIC_LicenseGeographicScope[] GetLicenseGeographicScopes(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/GetLicenseGeographicScopes", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/GetLicenseGeographicScopesR" +
            "esponse")]
        System.Threading.Tasks.Task<LIC_LicenseGeographicScope[]> GetLicenseGeographicScopesAsync(string sessionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/CreateLicense", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/CreateLicenseResponse")]
        string CreateLicense(string sessionId, CreateLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/CreateLicense", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/CreateLicenseResponse")]
        System.Threading.Tasks.Task<string> CreateLicenseAsync(string sessionId, CreateLicenseRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/UpdateLicense", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/UpdateLicenseResponse")]
        void UpdateLicense(string sessionId, string licenseId, string contactId, System.Nullable<System.DateTime> endDate, System.Nullable<System.DateTime> expiryDate, System.Nullable<int> seatCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/UpdateLicense", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/UpdateLicenseResponse")]
        System.Threading.Tasks.Task UpdateLicenseAsync(string sessionId, string licenseId, string contactId, System.Nullable<System.DateTime> endDate, System.Nullable<System.DateTime> expiryDate, System.Nullable<int> seatCount);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/UpdateLicenseFromSalesForce", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/UpdateLicenseFromSalesF" +
            "orceResponse")]
        void UpdateLicenseFromSalesForce(string sessionId, UpdateLicenseFromSFRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/UpdateLicenseFromSalesForce", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/UpdateLicenseFromSalesF" +
            "orceResponse")]
        System.Threading.Tasks.Task UpdateLicenseFromSalesForceAsync(string sessionId, UpdateLicenseFromSFRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/DeleteLicense", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/DeleteLicenseResponse")]
        void DeleteLicense(string sessionId, string licenseId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/DeleteLicense", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/DeleteLicenseResponse")]
        System.Threading.Tasks.Task DeleteLicenseAsync(string sessionId, string licenseId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/UpdatePermissionSetItem", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/UpdatePermissionSetItemRes" +
            "ponse")]
        void UpdatePermissionSetItem(string sessionId, string id, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/UpdatePermissionSetItem", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/UpdatePermissionSetItemRes" +
            "ponse")]
        System.Threading.Tasks.Task UpdatePermissionSetItemAsync(string sessionId, string id, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/CreateEvaluationObject", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/CreateEvaluationObjectRespo" +
            "nse")]
        string CreateEvaluationObject(string sessionId, string userId, string licenseId, bool activated, System.Nullable<System.DateTime> activationDate, System.Nullable<System.DateTime> expirationDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/CreateEvaluationObject", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/CreateEvaluationObjectRespo" +
            "nse")]
        System.Threading.Tasks.Task<string> CreateEvaluationObjectAsync(string sessionId, string userId, string licenseId, bool activated, System.Nullable<System.DateTime> activationDate, System.Nullable<System.DateTime> expirationDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/QueryLicenseParameters", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/QueryLicenseParametersRespo" +
            "nse")]
        LIC_LicenseParameter[] QueryLicenseParameters(string sessionId, string licenseId, int offset, int batchSize);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/QueryLicenseParameters", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/QueryLicenseParametersRespo" +
            "nse")]
        System.Threading.Tasks.Task<LIC_LicenseParameter[]> QueryLicenseParametersAsync(string sessionId, string licenseId, int offset, int batchSize);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/CreateOrUpdateLicenseParameter", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/CreateOrUpdateLicenseParame" +
            "terResponse")]
        LIC_LicenseParameter CreateOrUpdateLicenseParameter(string sessionId, string licenseId, string name, string value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/CreateOrUpdateLicenseParameter", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/CreateOrUpdateLicenseParame" +
            "terResponse")]
        System.Threading.Tasks.Task<LIC_LicenseParameter> CreateOrUpdateLicenseParameterAsync(string sessionId, string licenseId, string name, string value);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/DeleteLicenseParameter", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/DeleteLicenseParameterRespons" +
            "e")]
        void DeleteLicenseParameter(string sessionId, string licenseId, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ILicenseManagerInternalService/DeleteLicenseParameter", ReplyAction="http://tempuri.org/ILicenseManagerInternalService/DeleteLicenseParameterRespons" +
            "e")]
        System.Threading.Tasks.Task DeleteLicenseParameterAsync(string sessionId, string licenseId, string name);
    }
}
