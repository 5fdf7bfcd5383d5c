namespace Melnotro.Designer.Mechatronic.Plugin.Server.IWorkspacesService {
    using Melnotro.AFSSDK.Internal.WorkspaceServiceProxy;
    // The PreCalculateChangingUserQuantityPaidWorkspace, ChangeUserQtyByWorkspaceID, UpgradeWorkspace,
    // DeleteWorkspaceSnapshotByID and RestoreWorkspaceSnapshotByID requests stand in 041's WorkspacesService.cs
    // (same assembly, same messages).
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteWorkspace", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeleteWorkspaceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int WorkspaceID;
        
        public DeleteWorkspaceRequest() {
        }
        
        public DeleteWorkspaceRequest(UserCredentials UserCredentials, int WorkspaceID) {
            this.UserCredentials = UserCredentials;
            this.WorkspaceID = WorkspaceID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateWorkspaceByID", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UpdateWorkspaceByIDRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public EditWorkspaceBasicInfoModel model;
        
        public UpdateWorkspaceByIDRequest() {
        }
        
        public UpdateWorkspaceByIDRequest(UserCredentials UserCredentials, EditWorkspaceBasicInfoModel model) {
            this.UserCredentials = UserCredentials;
            this.model = model;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
#if false // repeats the request in 041's WorkspacesService.cs (same assembly), which is built
    [System.ServiceModel.MessageContractAttribute(WrapperName="PreCalculateChangingUserQuantityPaidWorkspace", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class PreCalculateChangingUserQuantityPaidWorkspaceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int WorkspaceID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int WorkspaceType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int UserQuantity;
        
        public PreCalculateChangingUserQuantityPaidWorkspaceRequest() {
        }
        
        public PreCalculateChangingUserQuantityPaidWorkspaceRequest(UserCredentials UserCredentials, int WorkspaceID, int WorkspaceType, int UserQuantity) {
            this.UserCredentials = UserCredentials;
            this.WorkspaceID = WorkspaceID;
            this.WorkspaceType = WorkspaceType;
            this.UserQuantity = UserQuantity;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ChangeUserQtyByWorkspaceID", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class ChangeUserQtyByWorkspaceIDRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int WorkspaceID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int WorkspaceType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int UserQuantity;
        
        public ChangeUserQtyByWorkspaceIDRequest() {
        }
        
        public ChangeUserQtyByWorkspaceIDRequest(UserCredentials UserCredentials, int WorkspaceID, int WorkspaceType, int UserQuantity) {
            this.UserCredentials = UserCredentials;
            this.WorkspaceID = WorkspaceID;
            this.WorkspaceType = WorkspaceType;
            this.UserQuantity = UserQuantity;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpgradeWorkspace", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UpgradeWorkspaceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int WorkspaceID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int WorkspaceType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public int UserQuantity;
        
        public UpgradeWorkspaceRequest() {
        }
        
        public UpgradeWorkspaceRequest(UserCredentials UserCredentials, int WorkspaceID, int WorkspaceType, int UserQuantity) {
            this.UserCredentials = UserCredentials;
            this.WorkspaceID = WorkspaceID;
            this.WorkspaceType = WorkspaceType;
            this.UserQuantity = UserQuantity;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
#endif
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetWorkspaceSnapshotsByID", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class GetWorkspaceSnapshotsByIDRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int WorkspaceID;
        
        public GetWorkspaceSnapshotsByIDRequest() {
        }
        
        public GetWorkspaceSnapshotsByIDRequest(UserCredentials UserCredentials, int WorkspaceID) {
            this.UserCredentials = UserCredentials;
            this.WorkspaceID = WorkspaceID;
#if false // repeats the request in 041's WorkspacesService.cs (same assembly), which is built
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteWorkspaceSnapshotByID", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeleteWorkspaceSnapshotByIDRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int WorkspaceID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int BackupID;
        
        public DeleteWorkspaceSnapshotByIDRequest() {
        }
        
        public DeleteWorkspaceSnapshotByIDRequest(UserCredentials UserCredentials, int WorkspaceID, int BackupID) {
            this.UserCredentials = UserCredentials;
            this.WorkspaceID = WorkspaceID;
            this.BackupID = BackupID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RestoreWorkspaceSnapshotByID", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class RestoreWorkspaceSnapshotByIDRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int WorkspaceID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public int BackupID;
        
        public RestoreWorkspaceSnapshotByIDRequest() {
        }
        
        public RestoreWorkspaceSnapshotByIDRequest(UserCredentials UserCredentials, int WorkspaceID, int BackupID) {
            this.UserCredentials = UserCredentials;
            this.WorkspaceID = WorkspaceID;
            this.BackupID = BackupID;
#endif
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SyncAllUsersFromWorspaceToWebDB", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SyncAllUsersFromWorspaceToWebDBRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
        public UserCredentials UserCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int WorkspaceID;
        
        public SyncAllUsersFromWorspaceToWebDBRequest() {
        }
        
        public SyncAllUsersFromWorspaceToWebDBRequest(UserCredentials UserCredentials, int WorkspaceID) {
            this.UserCredentials = UserCredentials;
            this.WorkspaceID = WorkspaceID;
        }
    }
}
