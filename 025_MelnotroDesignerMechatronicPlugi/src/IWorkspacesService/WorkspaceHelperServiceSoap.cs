using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.ServiceModel;

namespace Melnotro.Designer.Mechatronic.Plugin.Server.IWorkspacesService
{
    /// <remarks/>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName = "IWorkspacesService.WorkspaceHelperServiceSoap")]
    public interface WorkspaceHelperServiceSoap
    {

        // CODEGEN: Generating message contract since the wrapper name (GetUserWorkspacesRequest) of message GetUserWorkspacesRequest does not match the default value (GetUserWorkspaces)
        [OperationContractAttribute(Action = "http://tempuri.org/GetUserWorkspaces", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        GetUserWorkspacesResponse GetUserWorkspaces(GetUserWorkspacesRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GetUserWorkspacesRequest) of message GetUserWorkspacesRequest does not match the default value (GetUserWorkspaces)
        [OperationContractAttribute(Action = "http://tempuri.org/GetUserWorkspaces", ReplyAction = "*")]
        System.Threading.Tasks.Task<GetUserWorkspacesResponse> GetUserWorkspacesAsync(GetUserWorkspacesRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GetWorkspaceByIDRequest) of message GetWorkspaceByIDRequest does not match the default value (GetWorkspaceByID)
        [OperationContractAttribute(Action = "http://tempuri.org/GetWorkspaceByID", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        GetWorkspaceByIDResponse GetWorkspaceByID(GetWorkspaceByIDRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GetWorkspaceByIDRequest) of message GetWorkspaceByIDRequest does not match the default value (GetWorkspaceByID)
        [OperationContractAttribute(Action = "http://tempuri.org/GetWorkspaceByID", ReplyAction = "*")]
        System.Threading.Tasks.Task<GetWorkspaceByIDResponse> GetWorkspaceByIDAsync(GetWorkspaceByIDRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GetWorkspaceTypesRequest) of message GetWorkspaceTypesRequest does not match the default value (GetWorkspaceTypes)
        [OperationContractAttribute(Action = "http://tempuri.org/GetWorkspaceTypes", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        GetWorkspaceTypesResponse GetWorkspaceTypes(GetWorkspaceTypesRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GetWorkspaceTypesRequest) of message GetWorkspaceTypesRequest does not match the default value (GetWorkspaceTypes)
        [OperationContractAttribute(Action = "http://tempuri.org/GetWorkspaceTypes", ReplyAction = "*")]
        System.Threading.Tasks.Task<GetWorkspaceTypesResponse> GetWorkspaceTypesAsync(GetWorkspaceTypesRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GetWorkspaceLocationsRequest) of message GetWorkspaceLocationsRequest does not match the default value (GetWorkspaceLocations)
        [OperationContractAttribute(Action = "http://tempuri.org/GetWorkspaceLocations", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        GetWorkspaceLocationsResponse GetWorkspaceLocations(GetWorkspaceLocationsRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GetWorkspaceLocationsRequest) of message GetWorkspaceLocationsRequest does not match the default value (GetWorkspaceLocations)
        [OperationContractAttribute(Action = "http://tempuri.org/GetWorkspaceLocations", ReplyAction = "*")]
        System.Threading.Tasks.Task<GetWorkspaceLocationsResponse> GetWorkspaceLocationsAsync(GetWorkspaceLocationsRequest request);

        // CODEGEN: Generating message contract since the wrapper name (SetDefaultWorkspaceRequest) of message SetDefaultWorkspaceRequest does not match the default value (SetDefaultWorkspace)
        [OperationContractAttribute(Action = "http://tempuri.org/SetDefaultWorkspace", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        SetDefaultWorkspaceResponse SetDefaultWorkspace(SetDefaultWorkspaceRequest request);

        // CODEGEN: Generating message contract since the wrapper name (SetDefaultWorkspaceRequest) of message SetDefaultWorkspaceRequest does not match the default value (SetDefaultWorkspace)
        [OperationContractAttribute(Action = "http://tempuri.org/SetDefaultWorkspace", ReplyAction = "*")]
        System.Threading.Tasks.Task<SetDefaultWorkspaceResponse> SetDefaultWorkspaceAsync(SetDefaultWorkspaceRequest request);

        // CODEGEN: Generating message contract since the wrapper name (IsWorkspaceAdminRequest) of message IsWorkspaceAdminRequest does not match the default value (IsWorkspaceAdmin)
        [OperationContractAttribute(Action = "http://tempuri.org/IsWorkspaceAdmin", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        IsWorkspaceAdminResponse IsWorkspaceAdmin(IsWorkspaceAdminRequest request);

        // CODEGEN: Generating message contract since the wrapper name (IsWorkspaceAdminRequest) of message IsWorkspaceAdminRequest does not match the default value (IsWorkspaceAdmin)
        [OperationContractAttribute(Action = "http://tempuri.org/IsWorkspaceAdmin", ReplyAction = "*")]
        System.Threading.Tasks.Task<IsWorkspaceAdminResponse> IsWorkspaceAdminAsync(IsWorkspaceAdminRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GetWorkspaceUrlRequest) of message GetWorkspaceUrlRequest does not match the default value (GetWorkspaceUrl)
        [OperationContractAttribute(Action = "http://tempuri.org/GetWorkspaceUrl", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        GetWorkspaceUrlResponse GetWorkspaceUrl(GetWorkspaceUrlRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GetWorkspaceUrlRequest) of message GetWorkspaceUrlRequest does not match the default value (GetWorkspaceUrl)
        [OperationContractAttribute(Action = "http://tempuri.org/GetWorkspaceUrl", ReplyAction = "*")]
        System.Threading.Tasks.Task<GetWorkspaceUrlResponse> GetWorkspaceUrlAsync(GetWorkspaceUrlRequest request);

        // CODEGEN: Generating message contract since the wrapper name (CreateFreeWorkspaceRequest) of message CreateFreeWorkspaceRequest does not match the default value (CreateFreeWorkspace)
        [OperationContractAttribute(Action = "http://tempuri.org/CreateFreeWorkspace", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        CreateFreeWorkspaceResponse CreateFreeWorkspace(CreateFreeWorkspaceRequest request);

        // CODEGEN: Generating message contract since the wrapper name (CreateFreeWorkspaceRequest) of message CreateFreeWorkspaceRequest does not match the default value (CreateFreeWorkspace)
        [OperationContractAttribute(Action = "http://tempuri.org/CreateFreeWorkspace", ReplyAction = "*")]
        System.Threading.Tasks.Task<CreateFreeWorkspaceResponse> CreateFreeWorkspaceAsync(CreateFreeWorkspaceRequest request);

        // CODEGEN: Generating message contract since the wrapper name (CanUserCreateFreeWorkspaceRequest) of message CanUserCreateFreeWorkspaceRequest does not match the default value (CanUserCreateFreeWorkspace)
        [OperationContractAttribute(Action = "http://tempuri.org/CanUserCreateFreeWorkspace", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        CanUserCreateFreeWorkspaceResponse CanUserCreateFreeWorkspace(CanUserCreateFreeWorkspaceRequest request);

        // CODEGEN: Generating message contract since the wrapper name (CanUserCreateFreeWorkspaceRequest) of message CanUserCreateFreeWorkspaceRequest does not match the default value (CanUserCreateFreeWorkspace)
        [OperationContractAttribute(Action = "http://tempuri.org/CanUserCreateFreeWorkspace", ReplyAction = "*")]
        System.Threading.Tasks.Task<CanUserCreateFreeWorkspaceResponse> CanUserCreateFreeWorkspaceAsync(CanUserCreateFreeWorkspaceRequest request);

        // CODEGEN: Generating message contract since the wrapper name (CalculatePaidworkspaceCostRequest) of message CalculatePaidworkspaceCostRequest does not match the default value (CalculatePaidworkspaceCost)
        [OperationContractAttribute(Action = "http://tempuri.org/CalculatePaidworkspaceCost", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        CalculatePaidworkspaceCostResponse CalculatePaidworkspaceCost(CalculatePaidworkspaceCostRequest request);

        // CODEGEN: Generating message contract since the wrapper name (CalculatePaidworkspaceCostRequest) of message CalculatePaidworkspaceCostRequest does not match the default value (CalculatePaidworkspaceCost)
        [OperationContractAttribute(Action = "http://tempuri.org/CalculatePaidworkspaceCost", ReplyAction = "*")]
        System.Threading.Tasks.Task<CalculatePaidworkspaceCostResponse> CalculatePaidworkspaceCostAsync(CalculatePaidworkspaceCostRequest request);

        // CODEGEN: Generating message contract since the wrapper name (CreatePaidWorkspaceRequest) of message CreatePaidWorkspaceRequest does not match the default value (CreatePaidWorkspace)
        [OperationContractAttribute(Action = "http://tempuri.org/CreatePaidWorkspace", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        CreatePaidWorkspaceResponse CreatePaidWorkspace(CreatePaidWorkspaceRequest request);

        // CODEGEN: Generating message contract since the wrapper name (CreatePaidWorkspaceRequest) of message CreatePaidWorkspaceRequest does not match the default value (CreatePaidWorkspace)
        [OperationContractAttribute(Action = "http://tempuri.org/CreatePaidWorkspace", ReplyAction = "*")]
        System.Threading.Tasks.Task<CreatePaidWorkspaceResponse> CreatePaidWorkspaceAsync(CreatePaidWorkspaceRequest request);

        // CODEGEN: Generating message contract since the wrapper name (DeleteWorkspaceRequest) of message DeleteWorkspaceRequest does not match the default value (DeleteWorkspace)
        [OperationContractAttribute(Action = "http://tempuri.org/DeleteWorkspace", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        DeleteWorkspaceResponse DeleteWorkspace(DeleteWorkspaceRequest request);

        // CODEGEN: Generating message contract since the wrapper name (DeleteWorkspaceRequest) of message DeleteWorkspaceRequest does not match the default value (DeleteWorkspace)
        [OperationContractAttribute(Action = "http://tempuri.org/DeleteWorkspace", ReplyAction = "*")]
        System.Threading.Tasks.Task<DeleteWorkspaceResponse> DeleteWorkspaceAsync(DeleteWorkspaceRequest request);

        // CODEGEN: Generating message contract since the wrapper name (UpdateWorkspaceByIDRequest) of message UpdateWorkspaceByIDRequest does not match the default value (UpdateWorkspaceByID)
        [OperationContractAttribute(Action = "http://tempuri.org/UpdateWorkspaceByID", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        UpdateWorkspaceByIDResponse UpdateWorkspaceByID(UpdateWorkspaceByIDRequest request);

        // CODEGEN: Generating message contract since the wrapper name (UpdateWorkspaceByIDRequest) of message UpdateWorkspaceByIDRequest does not match the default value (UpdateWorkspaceByID)
        [OperationContractAttribute(Action = "http://tempuri.org/UpdateWorkspaceByID", ReplyAction = "*")]
        System.Threading.Tasks.Task<UpdateWorkspaceByIDResponse> UpdateWorkspaceByIDAsync(UpdateWorkspaceByIDRequest request);

        // CODEGEN: Generating message contract since the wrapper name (PreCalculateChangingUserQuantityPaidWorkspaceRequest) of message PreCalculateChangingUserQuantityPaidWorkspaceRequest does not match the default value (PreCalculateChangingUserQuantityPaidWorkspace)
        [OperationContractAttribute(Action = "http://tempuri.org/PreCalculateChangingUserQuantityPaidWorkspace", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        PreCalculateChangingUserQuantityPaidWorkspaceResponse PreCalculateChangingUserQuantityPaidWorkspace(PreCalculateChangingUserQuantityPaidWorkspaceRequest request);

        // CODEGEN: Generating message contract since the wrapper name (PreCalculateChangingUserQuantityPaidWorkspaceRequest) of message PreCalculateChangingUserQuantityPaidWorkspaceRequest does not match the default value (PreCalculateChangingUserQuantityPaidWorkspace)
        [OperationContractAttribute(Action = "http://tempuri.org/PreCalculateChangingUserQuantityPaidWorkspace", ReplyAction = "*")]
        System.Threading.Tasks.Task<PreCalculateChangingUserQuantityPaidWorkspaceResponse> PreCalculateChangingUserQuantityPaidWorkspaceAsync(PreCalculateChangingUserQuantityPaidWorkspaceRequest request);

        // CODEGEN: Generating message contract since the wrapper name (ChangeUserQtyByWorkspaceIDRequest) of message ChangeUserQtyByWorkspaceIDRequest does not match the default value (ChangeUserQtyByWorkspaceID)
        [OperationContractAttribute(Action = "http://tempuri.org/ChangeUserQtyByWorkspaceID", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        ChangeUserQtyByWorkspaceIDResponse ChangeUserQtyByWorkspaceID(ChangeUserQtyByWorkspaceIDRequest request);

        // CODEGEN: Generating message contract since the wrapper name (ChangeUserQtyByWorkspaceIDRequest) of message ChangeUserQtyByWorkspaceIDRequest does not match the default value (ChangeUserQtyByWorkspaceID)
        [OperationContractAttribute(Action = "http://tempuri.org/ChangeUserQtyByWorkspaceID", ReplyAction = "*")]
        System.Threading.Tasks.Task<ChangeUserQtyByWorkspaceIDResponse> ChangeUserQtyByWorkspaceIDAsync(ChangeUserQtyByWorkspaceIDRequest request);

        // CODEGEN: Generating message contract since the wrapper name (UpgradeWorkspaceRequest) of message UpgradeWorkspaceRequest does not match the default value (UpgradeWorkspace)
        [OperationContractAttribute(Action = "http://tempuri.org/UpgradeWorkspace", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        UpgradeWorkspaceResponse UpgradeWorkspace(UpgradeWorkspaceRequest request);

        // CODEGEN: Generating message contract since the wrapper name (UpgradeWorkspaceRequest) of message UpgradeWorkspaceRequest does not match the default value (UpgradeWorkspace)
        [OperationContractAttribute(Action = "http://tempuri.org/UpgradeWorkspace", ReplyAction = "*")]
        System.Threading.Tasks.Task<UpgradeWorkspaceResponse> UpgradeWorkspaceAsync(UpgradeWorkspaceRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GetWorkspaceSnapshotsByIDRequest) of message GetWorkspaceSnapshotsByIDRequest does not match the default value (GetWorkspaceSnapshotsByID)
        [OperationContractAttribute(Action = "http://tempuri.org/GetWorkspaceSnapshotsByID", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        GetWorkspaceSnapshotsByIDResponse GetWorkspaceSnapshotsByID(GetWorkspaceSnapshotsByIDRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GetWorkspaceSnapshotsByIDRequest) of message GetWorkspaceSnapshotsByIDRequest does not match the default value (GetWorkspaceSnapshotsByID)
        [OperationContractAttribute(Action = "http://tempuri.org/GetWorkspaceSnapshotsByID", ReplyAction = "*")]
        System.Threading.Tasks.Task<GetWorkspaceSnapshotsByIDResponse> GetWorkspaceSnapshotsByIDAsync(GetWorkspaceSnapshotsByIDRequest request);

        // CODEGEN: Generating message contract since the wrapper name (CreateWorkspaceSnapshotRequest) of message CreateWorkspaceSnapshotRequest does not match the default value (CreateWorkspaceSnapshot)
        [OperationContractAttribute(Action = "http://tempuri.org/CreateWorkspaceSnapshot", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        CreateWorkspaceSnapshotResponse CreateWorkspaceSnapshot(CreateWorkspaceSnapshotRequest request);

        // CODEGEN: Generating message contract since the wrapper name (CreateWorkspaceSnapshotRequest) of message CreateWorkspaceSnapshotRequest does not match the default value (CreateWorkspaceSnapshot)
        [OperationContractAttribute(Action = "http://tempuri.org/CreateWorkspaceSnapshot", ReplyAction = "*")]
        System.Threading.Tasks.Task<CreateWorkspaceSnapshotResponse> CreateWorkspaceSnapshotAsync(CreateWorkspaceSnapshotRequest request);

        // CODEGEN: Generating message contract since the wrapper name (DeleteWorkspaceSnapshotByIDRequest) of message DeleteWorkspaceSnapshotByIDRequest does not match the default value (DeleteWorkspaceSnapshotByID)
        [OperationContractAttribute(Action = "http://tempuri.org/DeleteWorkspaceSnapshotByID", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        DeleteWorkspaceSnapshotByIDResponse DeleteWorkspaceSnapshotByID(DeleteWorkspaceSnapshotByIDRequest request);

        // CODEGEN: Generating message contract since the wrapper name (DeleteWorkspaceSnapshotByIDRequest) of message DeleteWorkspaceSnapshotByIDRequest does not match the default value (DeleteWorkspaceSnapshotByID)
        [OperationContractAttribute(Action = "http://tempuri.org/DeleteWorkspaceSnapshotByID", ReplyAction = "*")]
        System.Threading.Tasks.Task<DeleteWorkspaceSnapshotByIDResponse> DeleteWorkspaceSnapshotByIDAsync(DeleteWorkspaceSnapshotByIDRequest request);

        // CODEGEN: Generating message contract since the wrapper name (RestoreWorkspaceSnapshotByIDRequest) of message RestoreWorkspaceSnapshotByIDRequest does not match the default value (RestoreWorkspaceSnapshotByID)
        [OperationContractAttribute(Action = "http://tempuri.org/RestoreWorkspaceSnapshotByID", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        RestoreWorkspaceSnapshotByIDResponse RestoreWorkspaceSnapshotByID(RestoreWorkspaceSnapshotByIDRequest request);

        // CODEGEN: Generating message contract since the wrapper name (RestoreWorkspaceSnapshotByIDRequest) of message RestoreWorkspaceSnapshotByIDRequest does not match the default value (RestoreWorkspaceSnapshotByID)
        [OperationContractAttribute(Action = "http://tempuri.org/RestoreWorkspaceSnapshotByID", ReplyAction = "*")]
        System.Threading.Tasks.Task<RestoreWorkspaceSnapshotByIDResponse> RestoreWorkspaceSnapshotByIDAsync(RestoreWorkspaceSnapshotByIDRequest request);

        // CODEGEN: Generating message contract since the wrapper name (SyncAllUsersFromWorspaceToWebDBRequest) of message SyncAllUsersFromWorspaceToWebDBRequest does not match the default value (SyncAllUsersFromWorspaceToWebDB)
        [OperationContractAttribute(Action = "http://tempuri.org/SyncAllUsersFromWorspaceToWebDB", ReplyAction = "*")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        SyncAllUsersFromWorspaceToWebDBResponse SyncAllUsersFromWorspaceToWebDB(SyncAllUsersFromWorspaceToWebDBRequest request);

        // CODEGEN: Generating message contract since the wrapper name (SyncAllUsersFromWorspaceToWebDBRequest) of message SyncAllUsersFromWorspaceToWebDBRequest does not match the default value (SyncAllUsersFromWorspaceToWebDB)
        [OperationContractAttribute(Action = "http://tempuri.org/SyncAllUsersFromWorspaceToWebDB", ReplyAction = "*")]
        System.Threading.Tasks.Task<SyncAllUsersFromWorspaceToWebDBResponse> SyncAllUsersFromWorspaceToWebDBAsync(SyncAllUsersFromWorspaceToWebDBRequest request);
    }
}
