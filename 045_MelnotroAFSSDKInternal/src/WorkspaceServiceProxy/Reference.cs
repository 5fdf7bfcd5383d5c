namespace Melnotro.AFSSDK.Internal.WorkspaceServiceProxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum SpaceSubscriptionStatusEnum {
        
        InProcess,
        
        Active,
        
        Expired,
        
        Canceled,
        
        Deleted,
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [global::System.ServiceModel.ServiceContractAttribute(ConfigurationName="Melnotro.AFSSDK.Internal.WorkspaceServiceProxy.WorkspaceHelperServiceSoap")]
    public interface WorkspaceHelperServiceSoap
    {
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckADWAccountLicense", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<CheckADWAccountLicenseResponse> CheckADWAccountLicenseAsync(CheckADWAccountLicenseRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckUserHasPermissionToCreateWorkspace", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<CheckUserHasPermissionToCreateWorkspaceResponse> CheckUserHasPermissionToCreateWorkspaceAsync(CheckUserHasPermissionToCreateWorkspaceRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckUserHasPermissionToCreateWorkspaceForUser", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<CheckUserHasPermissionToCreateWorkspaceForUserResponse> CheckUserHasPermissionToCreateWorkspaceForUserAsync(CheckUserHasPermissionToCreateWorkspaceForUserRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetADWAccountLicenses", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetADWAccountLicensesResponse> GetADWAccountLicensesAsync(GetADWAccountLicensesRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserWorkspaces", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetUserWorkspacesResponse> GetUserWorkspacesAsync(GetUserWorkspacesRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspaceByID", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetWorkspaceByIDResponse> GetWorkspaceByIDAsync(GetWorkspaceByIDRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspaceTypes", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetWorkspaceTypesResponse> GetWorkspaceTypesAsync(GetWorkspaceTypesRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspaceLocations", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetWorkspaceLocationsResponse> GetWorkspaceLocationsAsync(GetWorkspaceLocationsRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspaceLocationsWithPermissionCheck", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetWorkspaceLocationsWithPermissionCheckResponse> GetWorkspaceLocationsWithPermissionCheckAsync(GetWorkspaceLocationsWithPermissionCheckRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspaceLocationByName", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetWorkspaceLocationByNameResponse> GetWorkspaceLocationByNameAsync(GetWorkspaceLocationByNameRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetDefaultWorkspace", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<SetDefaultWorkspaceResponse> SetDefaultWorkspaceAsync(SetDefaultWorkspaceRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IsWorkspaceAdmin", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<IsWorkspaceAdminResponse> IsWorkspaceAdminAsync(IsWorkspaceAdminRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CanRemoveUserFromWorkspaces", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<CanRemoveUserFromWorkspacesResponse> CanRemoveUserFromWorkspacesAsync(CanRemoveUserFromWorkspacesRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateFreeWorkspaceWithRetry", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<CreateFreeWorkspaceWithRetryResponse> CreateFreeWorkspaceWithRetryAsync(CreateFreeWorkspaceWithRetryRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspaceCreationStatus", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetWorkspaceCreationStatusResponse> GetWorkspaceCreationStatusAsync(GetWorkspaceCreationStatusRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspaceByCreationToken", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetWorkspaceByCreationTokenResponse> GetWorkspaceByCreationTokenAsync(GetWorkspaceByCreationTokenRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateFreeWorkspace", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<CreateFreeWorkspaceResponse> CreateFreeWorkspaceAsync(CreateFreeWorkspaceRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateWorkspaceForUser", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<CreateWorkspaceForUserResponse> CreateWorkspaceForUserAsync(CreateWorkspaceForUserRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateConcordEvalSpace", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<CreateConcordEvalSpaceResponse> CreateConcordEvalSpaceAsync(CreateConcordEvalSpaceRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateNexusEvalSpace", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<CreateNexusEvalSpaceResponse> CreateNexusEvalSpaceAsync(CreateNexusEvalSpaceRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CanUserCreateFreeWorkspace", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<CanUserCreateFreeWorkspaceResponse> CanUserCreateFreeWorkspaceAsync(CanUserCreateFreeWorkspaceRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteWorkspace", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<DeleteWorkspaceResponse> DeleteWorkspaceAsync(DeleteWorkspaceRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeactivateWorkspace", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<DeactivateWorkspaceResponse> DeactivateWorkspaceAsync(DeactivateWorkspaceRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ActivateWorkspace", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<ActivateWorkspaceResponse> ActivateWorkspaceAsync(ActivateWorkspaceRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateWorkspaceByID", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<UpdateWorkspaceByIDResponse> UpdateWorkspaceByIDAsync(UpdateWorkspaceByIDRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspaceSnapshotsByID", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetWorkspaceSnapshotsByIDResponse> GetWorkspaceSnapshotsByIDAsync(GetWorkspaceSnapshotsByIDRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateWorkspaceSnapshot", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<CreateWorkspaceSnapshotResponse> CreateWorkspaceSnapshotAsync(CreateWorkspaceSnapshotRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateWorkspaceSnapshotEx", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<CreateWorkspaceSnapshotExResponse> CreateWorkspaceSnapshotExAsync(CreateWorkspaceSnapshotExRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteWorkspaceSnapshotByID", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<DeleteWorkspaceSnapshotByIDResponse> DeleteWorkspaceSnapshotByIDAsync(DeleteWorkspaceSnapshotByIDRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RestoreWorkspaceSnapshotByID", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<RestoreWorkspaceSnapshotByIDResponse> RestoreWorkspaceSnapshotByIDAsync(RestoreWorkspaceSnapshotByIDRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RemoveOrLeaveUserWorkspace", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<RemoveOrLeaveUserWorkspaceResponse> RemoveOrLeaveUserWorkspaceAsync(RemoveOrLeaveUserWorkspaceRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SyncAllUsersFromWorkspaceToWebDB", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<SyncAllUsersFromWorkspaceToWebDBResponse> SyncAllUsersFromWorkspaceToWebDBAsync(SyncAllUsersFromWorkspaceToWebDBRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspacesByUserName", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetWorkspacesByUserNameResponse> GetWorkspacesByUserNameAsync(GetWorkspacesByUserNameRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetWorkspacesByUserId", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetWorkspacesByUserIdResponse> GetWorkspacesByUserIdAsync(GetWorkspacesByUserIdRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAccountWorkspaces", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetAccountWorkspacesResponse> GetAccountWorkspacesAsync(GetAccountWorkspacesRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IsAccountCreatingWorkspace", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<IsAccountCreatingWorkspaceResponse> IsAccountCreatingWorkspaceAsync(IsAccountCreatingWorkspaceRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ChangeWorkspaceType", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<ChangeWorkspaceTypeResponse> ChangeWorkspaceTypeAsync(ChangeWorkspaceTypeRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteWorkspaceSnapshotRecord", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<DeleteWorkspaceSnapshotRecordResponse> DeleteWorkspaceSnapshotRecordAsync(DeleteWorkspaceSnapshotRecordRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetWorkspaceDomain", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<SetWorkspaceDomainResponse> SetWorkspaceDomainAsync(SetWorkspaceDomainRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSpaceSubscriptionStatus", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<GetSpaceSubscriptionStatusResponse> GetSpaceSubscriptionStatusAsync(GetSpaceSubscriptionStatusRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/HasUserWorkspacesInOrganisation", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<HasUserWorkspacesInOrganisationResponse> HasUserWorkspacesInOrganisationAsync(HasUserWorkspacesInOrganisationRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/HasUserOwnedWorkspace", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<HasUserOwnedWorkspaceResponse> HasUserOwnedWorkspaceAsync(HasUserOwnedWorkspaceRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/HasUserWorkspace", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<HasUserWorkspaceResponse> HasUserWorkspaceAsync(HasUserWorkspaceRequest request);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AreAllSpacesSecure", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Threading.Tasks.Task<AreAllSpacesSecureResponse> AreAllSpacesSecureAsync(AreAllSpacesSecureRequest request);
    }
}
