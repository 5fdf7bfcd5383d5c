namespace Melnotro.Designer.Mechatronic.Plugin.Server.IWorkspacesService
{
    using Melnotro.AFSSDK.Internal.WorkspaceServiceProxy;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;


    // ====================================================================================================================
    /// Wrapper for the SetDefaultWorkspace service operation that accepts header parameters wrapped in the lightweight
    /// dxp user credentials object because WsdlToCode currently doesn't support XmlAnyElementAttribute in parameter lists
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "SetDefaultWorkspace", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class SetDefaultWorkspaceRequest
    {
        [MessageHeader(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public int WorkspaceID;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public bool IsDefault;

        public SetDefaultWorkspaceRequest() {}

        public SetDefaultWorkspaceRequest(UserCredentials UserCredentials, int WorkspaceID, bool IsDefault)
        {
            this.UserCredentials = UserCredentials;
            this.WorkspaceID     = WorkspaceID;
            this.IsDefault       = IsDefault;
        }
    }
    

    // ====================================================================================================================
    /// Wrapper for the CalculatePaidworkspaceCost service operation that accepts header parameters wrapped in the
    /// lightweight dxp user credentials object because WsdlToCode currently doesn't support XmlAnyElementAttribute in
    /// parameter lists
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "CalculatePaidworkspaceCost", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class CalculatePaidworkspaceCostRequest
    {
        [MessageHeader(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public int WorkspaceType;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public int UserQuantity;

        public CalculatePaidworkspaceCostRequest() {}

        public CalculatePaidworkspaceCostRequest(UserCredentials UserCredentials, int WorkspaceType, int UserQuantity)
        {
            this.UserCredentials = UserCredentials;
            this.WorkspaceType   = WorkspaceType;
            this.UserQuantity    = UserQuantity;
        }
    }

    


    // ====================================================================================================================
    /// Wrapper for the PreCalculateChangingUserQuantityPaidWorkspace service operation that accepts header parameters
    /// wrapped in the lightweight dxp user credentials object because WsdlToCode currently doesn't support
    /// XmlAnyElementAttribute in parameter lists
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "PreCalculateChangingUserQuantityPaidWorkspace", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class PreCalculateChangingUserQuantityPaidWorkspaceRequest
    {
        [MessageHeader(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public int WorkspaceID;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public int WorkspaceType;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public int UserQuantity;

        public PreCalculateChangingUserQuantityPaidWorkspaceRequest() {}

        public PreCalculateChangingUserQuantityPaidWorkspaceRequest(UserCredentials UserCredentials, int WorkspaceID, int WorkspaceType, int UserQuantity)
        {
            this.UserCredentials = UserCredentials;
            this.WorkspaceID     = WorkspaceID;
            this.WorkspaceType   = WorkspaceType;
            this.UserQuantity    = UserQuantity;
        }
    }
    
    // ====================================================================================================================
    /// Wrapper for the ChangeUserQtyByWorkspaceID service operation that accepts header parameters wrapped in the
    /// lightweight dxp user credentials object because WsdlToCode currently doesn't support
    /// XmlAnyElementAttribute in parameter lists
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "ChangeUserQtyByWorkspaceID", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ChangeUserQtyByWorkspaceIDRequest
    {
        [MessageHeader(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public int WorkspaceID;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public int WorkspaceType;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public int UserQuantity;

        public ChangeUserQtyByWorkspaceIDRequest() { }

        public ChangeUserQtyByWorkspaceIDRequest(UserCredentials UserCredentials, int WorkspaceID, int WorkspaceType, int UserQuantity)
        {
            this.UserCredentials = UserCredentials;
            this.WorkspaceID = WorkspaceID;
            this.WorkspaceType = WorkspaceType;
            this.UserQuantity = UserQuantity;
        }
    }

    // ====================================================================================================================
    /// Wrapper for the UpgradeWorkspace service operation that accepts header parameters wrapped in the
    /// lightweight dxp user credentials object because WsdlToCode currently doesn't support
    /// XmlAnyElementAttribute in parameter lists
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "UpgradeWorkspace", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class UpgradeWorkspaceRequest
    {
        [MessageHeader(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public int WorkspaceID;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public int WorkspaceType;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 2)]
        public int UserQuantity;

        public UpgradeWorkspaceRequest() { }

        public UpgradeWorkspaceRequest(UserCredentials UserCredentials, int WorkspaceID, int WorkspaceType, int UserQuantity)
        {
            this.UserCredentials = UserCredentials;
            this.WorkspaceID = WorkspaceID;
            this.WorkspaceType = WorkspaceType;
            this.UserQuantity = UserQuantity;
        }
    }

    // ====================================================================================================================
    /// Wrapper for the CreateWorkspaceSnapshot service operation that accepts header parameters wrapped in the
    /// lightweight dxp user credentials object because WsdlToCode currently doesn't support
    /// XmlAnyElementAttribute in parameter lists
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "CreateWorkspaceSnapshot", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class CreateWorkspaceSnapshotRequest
    {
        [MessageHeader(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public int WorkspaceID;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public string Name;

        public CreateWorkspaceSnapshotRequest() { }

        public CreateWorkspaceSnapshotRequest(UserCredentials UserCredentials, int WorkspaceID, string Name)
        {
            this.UserCredentials = UserCredentials;
            this.WorkspaceID = WorkspaceID;
            this.Name = Name;
        }
    }

    // ====================================================================================================================
    /// Wrapper for the DeleteWorkspaceSnapshotByID service operation that accepts header parameters wrapped in the
    /// lightweight dxp user credentials object because WsdlToCode currently doesn't support
    /// XmlAnyElementAttribute in parameter lists
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "DeleteWorkspaceSnapshotByID", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class DeleteWorkspaceSnapshotByIDRequest
    {
        [MessageHeader(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public int WorkspaceID;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public int BackupID;

        public DeleteWorkspaceSnapshotByIDRequest() { }

        public DeleteWorkspaceSnapshotByIDRequest(UserCredentials UserCredentials, int WorkspaceID, int BackupID)
        {
            this.UserCredentials = UserCredentials;
            this.WorkspaceID = WorkspaceID;
            this.BackupID = BackupID;
        }
    }
    // ====================================================================================================================
    /// Wrapper for the RestoreWorkspaceSnapshotByID service operation that accepts header parameters wrapped in the
    /// lightweight dxp user credentials object because WsdlToCode currently doesn't support
    /// XmlAnyElementAttribute in parameter lists
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "RestoreWorkspaceSnapshotByID", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class RestoreWorkspaceSnapshotByIDRequest
    {
        [MessageHeader(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public int WorkspaceID;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 1)]
        public int BackupID;

        public RestoreWorkspaceSnapshotByIDRequest() { }

        public RestoreWorkspaceSnapshotByIDRequest(UserCredentials UserCredentials, int WorkspaceID, int BackupID)
        {
            this.UserCredentials = UserCredentials;
            this.WorkspaceID = WorkspaceID;
            this.BackupID = BackupID;
        }
    }
}
