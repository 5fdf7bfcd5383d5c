// Message contracts of the workspace web service that WorkspaceHelperServiceSoapClient calls and no file declared; members are the ones the client sets and reads.
namespace Melnotro.AFSSDK.Internal.WorkspaceServiceProxy
{
    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CheckADWAccountLicense", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CheckADWAccountLicenseRequest
    {
        /// <summary>
        /// The credentials go out as a SOAP header named UserCredentials, in the wrapper's XML
        /// namespace. With no body member, the body holds only an empty CheckADWAccountLicense
        /// wrapper element.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CreateFreeWorkspace", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CreateFreeWorkspaceRequest
    {
        /// <summary>
        /// This is a header, not a body member: the credentials sit in the SOAP header block beside
        /// the body. Moving them into the body, or renaming the field, changes the message the
        /// service receives.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// Order 0 makes model the first and only child of the CreateFreeWorkspace wrapper. The
        /// element takes the field's name, so renaming the field renames the element on the wire.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public CreateFreeWorkspaceModel model;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CreateFreeWorkspaceResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CreateFreeWorkspaceResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CreateWorkspaceForUser", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CreateWorkspaceForUserRequest
    {
        /// <summary>
        /// As in each request class here, the credentials ride in the header and stay apart from
        /// the model in the body.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// Written as the model child of the CreateWorkspaceForUser wrapper; its inner elements
        /// follow the layout of CreateWorkspaceForUserModel.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public CreateWorkspaceForUserModel model;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CreateWorkspaceForUserResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CreateWorkspaceForUserResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CreateConcordEvalSpace", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CreateConcordEvalSpaceRequest
    {
        /// <summary>
        /// Credentials header for the Concord call; all other input comes from the five body
        /// members below.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// Orders 0 to 4 fix the element sequence inside the wrapper: spaceName, spaceDescription,
        /// spaceLocation, userName, userId. A new member needs Order 5 or above to leave that
        /// sequence as it is.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string spaceName;

        /// <summary>
        /// Order 1, between spaceName and spaceLocation. This class sets no default, length limit
        /// or null check on it.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public string spaceDescription;

        /// <summary>
        /// An int cannot be null, so this element is always written; if the caller leaves it unset,
        /// it goes out as 0.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public int spaceLocation;

        /// <summary>
        /// userName and userId are both sent as given; nothing in this class makes them agree with
        /// each other.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 3)]
        public string userName;

        /// <summary>
        /// Order 4 is the last element of the wrapper. It is a string here, unlike the int IDs used
        /// by other requests.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 4)]
        public string userId;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CreateConcordEvalSpaceResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CreateConcordEvalSpaceResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CreateNexusEvalSpace", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CreateNexusEvalSpaceRequest
    {
        /// <summary>
        /// Same header and the same five body members, in the same order, as
        /// CreateConcordEvalSpaceRequest. Only the wrapper name CreateNexusEvalSpace tells the two
        /// calls apart on the wire.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// Order 0, the first child of the CreateNexusEvalSpace wrapper.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string spaceName;

        /// <summary>
        /// Order 1; as in the Concord request, no default or check is set on it here.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public string spaceDescription;

        /// <summary>
        /// Sent as 0 when the caller leaves it unset, since an int element cannot be left out the
        /// way a null string can.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public int spaceLocation;

        /// <summary>
        /// Order 3, sent ahead of userId.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 3)]
        public string userName;

        /// <summary>
        /// Order 4 closes the body. XML names are case-sensitive, so each field name here must keep
        /// the service's spelling exactly.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 4)]
        public string userId;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CreateNexusEvalSpaceResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CreateNexusEvalSpaceResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CanUserCreateFreeWorkspace", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CanUserCreateFreeWorkspaceRequest
    {
        /// <summary>
        /// Credentials header for the CanUserCreateFreeWorkspace check.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// The same CreateFreeWorkspaceModel type, name and Order as in CreateFreeWorkspaceRequest,
        /// so one model object fits both this check and the create call.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public CreateFreeWorkspaceModel model;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CanUserCreateFreeWorkspaceResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CanUserCreateFreeWorkspaceResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteWorkspace", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class DeleteWorkspaceRequest
    {
        /// <summary>
        /// Credentials header; the workspace to delete is named only by the body member below.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// DeleteWorkspace, DeactivateWorkspace, ActivateWorkspace, GetWorkspaceSnapshotsByID and
        /// SyncAllUsersFromWorkspaceToWebDB each send one int named WorkspaceID at Order 0. Their
        /// bodies therefore differ only by wrapper name.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int WorkspaceID;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteWorkspaceResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class DeleteWorkspaceResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "DeactivateWorkspace", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class DeactivateWorkspaceRequest
    {
        /// <summary>
        /// Credentials header for the deactivate call.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// An unset WorkspaceID goes out as 0 rather than being left out of the body.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int WorkspaceID;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "DeactivateWorkspaceResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class DeactivateWorkspaceResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "ActivateWorkspace", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class ActivateWorkspaceRequest
    {
        /// <summary>
        /// Credentials header for the activate call, the counterpart of DeactivateWorkspaceRequest.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// Same member shape as the deactivate request, so the same ID value can be passed to
        /// either call.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int WorkspaceID;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "ActivateWorkspaceResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class ActivateWorkspaceResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "UpdateWorkspaceByID", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class UpdateWorkspaceByIDRequest
    {
        /// <summary>
        /// Credentials header; the body below carries no separate workspace number.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// The only body member, written as model at Order 0. Unlike the other by-ID requests,
        /// there is no WorkspaceID element beside it.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public EditWorkspaceBasicInfoModel model;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "UpdateWorkspaceByIDResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class UpdateWorkspaceByIDResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetWorkspaceSnapshotsByID", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetWorkspaceSnapshotsByIDRequest
    {
        /// <summary>
        /// Credentials header for the GetWorkspaceSnapshotsByID call.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// Order 0, the only input besides the header.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int WorkspaceID;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetWorkspaceSnapshotsByIDResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetWorkspaceSnapshotsByIDResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CreateWorkspaceSnapshot", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CreateWorkspaceSnapshotRequest
    {
        /// <summary>
        /// Credentials header for CreateWorkspaceSnapshot.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// Order 0: the workspace number comes before the snapshot name in the body.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int WorkspaceID;

        /// <summary>
        /// Order 1. CreateWorkspaceSnapshotExRequest sends these same two members and adds Purpose
        /// after them.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public string Name;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CreateWorkspaceSnapshotResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CreateWorkspaceSnapshotResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CreateWorkspaceSnapshotEx", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CreateWorkspaceSnapshotExRequest
    {
        /// <summary>
        /// Credentials header, as in the plain CreateWorkspaceSnapshotRequest.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// Orders 0 and 1 match the plain snapshot request, so both wrappers start with the same
        /// two elements.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int WorkspaceID;

        /// <summary>
        /// Name at Order 1, as in the plain request.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public string Name;

        /// <summary>
        /// Order 2, the one member the plain request lacks, so it is the last element of this body.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public string Purpose;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "CreateWorkspaceSnapshotExResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class CreateWorkspaceSnapshotExResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteWorkspaceSnapshotByID", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class DeleteWorkspaceSnapshotByIDRequest
    {
        /// <summary>
        /// Credentials header for deleting a snapshot.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// WorkspaceID and BackupID are both ints, told apart only by element name and order.
        /// Values swapped at a call site therefore pass unnoticed here.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int WorkspaceID;

        /// <summary>
        /// Order 1, after WorkspaceID. RestoreWorkspaceSnapshotByIDRequest uses the same pair in
        /// the same order.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int BackupID;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteWorkspaceSnapshotByIDResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class DeleteWorkspaceSnapshotByIDResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "RestoreWorkspaceSnapshotByID", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class RestoreWorkspaceSnapshotByIDRequest
    {
        /// <summary>
        /// Credentials header for the restore call.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// Order 0, the same as in the delete-snapshot request.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int WorkspaceID;

        /// <summary>
        /// Order 1; an unset BackupID is sent as 0.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int BackupID;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "RestoreWorkspaceSnapshotByIDResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class RestoreWorkspaceSnapshotByIDResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "RemoveOrLeaveUserWorkspace", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class RemoveOrLeaveUserWorkspaceRequest
    {
        /// <summary>
        /// Credentials header; the body names a subscription, not a workspace.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// The element name is all lower case, while GetSpaceSubscriptionStatusRequest uses
        /// ccvSpaceSubscriptionId. XML names are case-sensitive, so changing either spelling to
        /// match the other changes that message.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int ccvspacesubscriptionid;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "RemoveOrLeaveUserWorkspaceResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class RemoveOrLeaveUserWorkspaceResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "SyncAllUsersFromWorkspaceToWebDB", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class SyncAllUsersFromWorkspaceToWebDBRequest
    {
        /// <summary>
        /// Credentials header for the sync call.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// Order 0 WorkspaceID, the same shape as the delete, deactivate and activate requests.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int WorkspaceID;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "SyncAllUsersFromWorkspaceToWebDBResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class SyncAllUsersFromWorkspaceToWebDBResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetWorkspacesByUserName", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetWorkspacesByUserNameRequest
    {
        /// <summary>
        /// Credentials header for the GetWorkspacesByUserName lookup.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// The body element is named email even though the wrapper is GetWorkspacesByUserName; the
        /// service receives the value under the element name.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string email;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetWorkspacesByUserNameResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetWorkspacesByUserNameResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetWorkspacesByUserId", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetWorkspacesByUserIdRequest
    {
        /// <summary>
        /// Credentials header for the GetWorkspacesByUserId lookup.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// A string, not an int like WorkspaceID elsewhere, so the value is sent as text without
        /// any parsing here.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string userId;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetWorkspacesByUserIdResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetWorkspacesByUserIdResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetAccountWorkspaces", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetAccountWorkspacesRequest
    {
        /// <summary>
        /// Credentials header for the GetAccountWorkspaces call.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// Orders 0, 1 and 2 put batchSize, locator and accountId in that sequence. Both ints go
        /// out as 0 when unset.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int batchSize;

        /// <summary>
        /// Order 1, between batchSize and accountId.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int locator;

        /// <summary>
        /// Order 2, with the same name and type as the body member of AreAllSpacesSecureRequest.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 2)]
        public string accountId;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetAccountWorkspacesResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetAccountWorkspacesResponse
    {
        /// <summary>
        /// Read from the GetAccountWorkspacesResult element inside the GetAccountWorkspacesResponse
        /// wrapper. This class and AreAllSpacesSecureResponse are the only response classes here
        /// with a body member.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public UserWorkspaceInfo[] GetAccountWorkspacesResult;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "IsAccountCreatingWorkspace", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class IsAccountCreatingWorkspaceRequest
    {
        /// <summary>
        /// The only member, so the body is an empty IsAccountCreatingWorkspace wrapper.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "IsAccountCreatingWorkspaceResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class IsAccountCreatingWorkspaceResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "ChangeWorkspaceType", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class ChangeWorkspaceTypeRequest
    {
        /// <summary>
        /// Credentials header for ChangeWorkspaceType.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// A string, so no GUID format check happens on this side before sending.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string WorkspaceGUID;

        /// <summary>
        /// Order 1, an int; left unset, it goes out as 0.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public int workspaceType;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "ChangeWorkspaceTypeResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class ChangeWorkspaceTypeResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteWorkspaceSnapshotRecord", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class DeleteWorkspaceSnapshotRecordRequest
    {
        /// <summary>
        /// Credentials header for DeleteWorkspaceSnapshotRecord.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// A string like WorkspaceGUID, with no format check in this class.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string workspaceSnapshotGuid;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "DeleteWorkspaceSnapshotRecordResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class DeleteWorkspaceSnapshotRecordResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "SetWorkspaceDomain", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class SetWorkspaceDomainRequest
    {
        /// <summary>
        /// Credentials header for SetWorkspaceDomain.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// Named workspaceId, which differs in case from WorkspaceID in the other requests and is
        /// therefore a different XML element name.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int workspaceId;

        /// <summary>
        /// Order 1, after workspaceId.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 1)]
        public string subdomain;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "SetWorkspaceDomainResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class SetWorkspaceDomainResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetSpaceSubscriptionStatus", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetSpaceSubscriptionStatusRequest
    {
        /// <summary>
        /// Credentials header for the subscription status query.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// Spelled ccvSpaceSubscriptionId with capitals, unlike the similar member of
        /// RemoveOrLeaveUserWorkspaceRequest.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public int ccvSpaceSubscriptionId;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "GetSpaceSubscriptionStatusResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class GetSpaceSubscriptionStatusResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "HasUserWorkspacesInOrganisation", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class HasUserWorkspacesInOrganisationRequest
    {
        /// <summary>
        /// The only member, so the body is an empty wrapper and the credentials are the whole
        /// input.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "HasUserWorkspacesInOrganisationResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class HasUserWorkspacesInOrganisationResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "HasUserOwnedWorkspace", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class HasUserOwnedWorkspaceRequest
    {
        /// <summary>
        /// As with HasUserWorkspacesInOrganisationRequest, the credentials are the only input.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "HasUserOwnedWorkspaceResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class HasUserOwnedWorkspaceResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "HasUserWorkspace", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class HasUserWorkspaceRequest
    {
        /// <summary>
        /// Header only as well; the three Has requests send identical headers under different
        /// wrappers.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "HasUserWorkspaceResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class HasUserWorkspaceResponse
    {
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "AreAllSpacesSecure", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class AreAllSpacesSecureRequest
    {
        /// <summary>
        /// Credentials header for the AreAllSpacesSecure check.
        /// </summary>
        [global::System.ServiceModel.MessageHeaderAttribute(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        /// <summary>
        /// Order 0, the only body element.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public string accountId;
    }

    [global::System.ServiceModel.MessageContractAttribute(WrapperName = "AreAllSpacesSecureResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public partial class AreAllSpacesSecureResponse
    {
        /// <summary>
        /// Read from the AreAllSpacesSecureResult child of the response wrapper.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://tempuri.org/", Order = 0)]
        public bool AreAllSpacesSecureResult;
    }
}
