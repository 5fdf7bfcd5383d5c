namespace Melnotro.Designer.Mechatronic.Plugin.Server.IWorkspacesService {
    using Melnotro.AFSSDK.Internal.WorkspaceServiceProxy;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IWorkspacesService.WorkspaceHelperServiceSoap")]
    public interface WorkspaceHelperServiceSoap {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserWorkspaces", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetUserWorkspacesResponse GetUserWorkspaces(GetUserWorkspacesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserWorkspaces", ReplyAction="*")]
        System.Threading.Tasks.Task<GetUserWorkspacesResponse> GetUserWorkspacesAsync(GetUserWorkspacesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspaceByID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetWorkspaceByIDResponse GetWorkspaceByID(GetWorkspaceByIDRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspaceByID", ReplyAction="*")]
        System.Threading.Tasks.Task<GetWorkspaceByIDResponse> GetWorkspaceByIDAsync(GetWorkspaceByIDRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspaceTypes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetWorkspaceTypesResponse GetWorkspaceTypes(GetWorkspaceTypesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspaceTypes", ReplyAction="*")]
        System.Threading.Tasks.Task<GetWorkspaceTypesResponse> GetWorkspaceTypesAsync(GetWorkspaceTypesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspaceLocations", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetWorkspaceLocationsResponse GetWorkspaceLocations(GetWorkspaceLocationsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspaceLocations", ReplyAction="*")]
        System.Threading.Tasks.Task<GetWorkspaceLocationsResponse> GetWorkspaceLocationsAsync(GetWorkspaceLocationsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetDefaultWorkspace", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetDefaultWorkspaceResponse SetDefaultWorkspace(SetDefaultWorkspaceRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetDefaultWorkspace", ReplyAction="*")]
        System.Threading.Tasks.Task<SetDefaultWorkspaceResponse> SetDefaultWorkspaceAsync(SetDefaultWorkspaceRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IsWorkspaceAdmin", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        IsWorkspaceAdminResponse IsWorkspaceAdmin(IsWorkspaceAdminRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IsWorkspaceAdmin", ReplyAction="*")]
        System.Threading.Tasks.Task<IsWorkspaceAdminResponse> IsWorkspaceAdminAsync(IsWorkspaceAdminRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspaceUrl", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetWorkspaceUrlResponse GetWorkspaceUrl(GetWorkspaceUrlRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspaceUrl", ReplyAction="*")]
        System.Threading.Tasks.Task<GetWorkspaceUrlResponse> GetWorkspaceUrlAsync(GetWorkspaceUrlRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateFreeWorkspace", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateFreeWorkspaceResponse CreateFreeWorkspace(CreateFreeWorkspaceRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateFreeWorkspace", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateFreeWorkspaceResponse> CreateFreeWorkspaceAsync(CreateFreeWorkspaceRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CanUserCreateFreeWorkspace", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CanUserCreateFreeWorkspaceResponse CanUserCreateFreeWorkspace(CanUserCreateFreeWorkspaceRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CanUserCreateFreeWorkspace", ReplyAction="*")]
        System.Threading.Tasks.Task<CanUserCreateFreeWorkspaceResponse> CanUserCreateFreeWorkspaceAsync(CanUserCreateFreeWorkspaceRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CalculatePaidworkspaceCost", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CalculatePaidworkspaceCostResponse CalculatePaidworkspaceCost(CalculatePaidworkspaceCostRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CalculatePaidworkspaceCost", ReplyAction="*")]
        System.Threading.Tasks.Task<CalculatePaidworkspaceCostResponse> CalculatePaidworkspaceCostAsync(CalculatePaidworkspaceCostRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreatePaidWorkspace", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreatePaidWorkspaceResponse CreatePaidWorkspace(CreatePaidWorkspaceRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreatePaidWorkspace", ReplyAction="*")]
        System.Threading.Tasks.Task<CreatePaidWorkspaceResponse> CreatePaidWorkspaceAsync(CreatePaidWorkspaceRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteWorkspace", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DeleteWorkspaceResponse DeleteWorkspace(DeleteWorkspaceRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteWorkspace", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteWorkspaceResponse> DeleteWorkspaceAsync(DeleteWorkspaceRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateWorkspaceByID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UpdateWorkspaceByIDResponse UpdateWorkspaceByID(UpdateWorkspaceByIDRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateWorkspaceByID", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateWorkspaceByIDResponse> UpdateWorkspaceByIDAsync(UpdateWorkspaceByIDRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PreCalculateChangingUserQuantityPaidWorkspace", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PreCalculateChangingUserQuantityPaidWorkspaceResponse PreCalculateChangingUserQuantityPaidWorkspace(PreCalculateChangingUserQuantityPaidWorkspaceRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PreCalculateChangingUserQuantityPaidWorkspace", ReplyAction="*")]
        System.Threading.Tasks.Task<PreCalculateChangingUserQuantityPaidWorkspaceResponse> PreCalculateChangingUserQuantityPaidWorkspaceAsync(PreCalculateChangingUserQuantityPaidWorkspaceRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangeUserQtyByWorkspaceID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ChangeUserQtyByWorkspaceIDResponse ChangeUserQtyByWorkspaceID(ChangeUserQtyByWorkspaceIDRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangeUserQtyByWorkspaceID", ReplyAction="*")]
        System.Threading.Tasks.Task<ChangeUserQtyByWorkspaceIDResponse> ChangeUserQtyByWorkspaceIDAsync(ChangeUserQtyByWorkspaceIDRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpgradeWorkspace", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UpgradeWorkspaceResponse UpgradeWorkspace(UpgradeWorkspaceRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpgradeWorkspace", ReplyAction="*")]
        System.Threading.Tasks.Task<UpgradeWorkspaceResponse> UpgradeWorkspaceAsync(UpgradeWorkspaceRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspaceSnapshotsByID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetWorkspaceSnapshotsByIDResponse GetWorkspaceSnapshotsByID(GetWorkspaceSnapshotsByIDRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspaceSnapshotsByID", ReplyAction="*")]
        System.Threading.Tasks.Task<GetWorkspaceSnapshotsByIDResponse> GetWorkspaceSnapshotsByIDAsync(GetWorkspaceSnapshotsByIDRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateWorkspaceSnapshot", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateWorkspaceSnapshotResponse CreateWorkspaceSnapshot(CreateWorkspaceSnapshotRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateWorkspaceSnapshot", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateWorkspaceSnapshotResponse> CreateWorkspaceSnapshotAsync(CreateWorkspaceSnapshotRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteWorkspaceSnapshotByID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DeleteWorkspaceSnapshotByIDResponse DeleteWorkspaceSnapshotByID(DeleteWorkspaceSnapshotByIDRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteWorkspaceSnapshotByID", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteWorkspaceSnapshotByIDResponse> DeleteWorkspaceSnapshotByIDAsync(DeleteWorkspaceSnapshotByIDRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RestoreWorkspaceSnapshotByID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RestoreWorkspaceSnapshotByIDResponse RestoreWorkspaceSnapshotByID(RestoreWorkspaceSnapshotByIDRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RestoreWorkspaceSnapshotByID", ReplyAction="*")]
        System.Threading.Tasks.Task<RestoreWorkspaceSnapshotByIDResponse> RestoreWorkspaceSnapshotByIDAsync(RestoreWorkspaceSnapshotByIDRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SyncAllUsersFromWorspaceToWebDB", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SyncAllUsersFromWorspaceToWebDBResponse SyncAllUsersFromWorspaceToWebDB(SyncAllUsersFromWorspaceToWebDBRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SyncAllUsersFromWorspaceToWebDB", ReplyAction="*")]
        System.Threading.Tasks.Task<SyncAllUsersFromWorspaceToWebDBResponse> SyncAllUsersFromWorspaceToWebDBAsync(SyncAllUsersFromWorspaceToWebDBRequest request);
    }
}
