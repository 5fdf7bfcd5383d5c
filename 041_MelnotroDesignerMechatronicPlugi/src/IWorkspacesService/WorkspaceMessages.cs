// Message contracts of the workspace helper service (WorkspaceHelperService.asmx) that the client in
// WorkspaceHelperServiceSoapClient.cs sends and receives and that neither this part nor 045's proxy of the same
// service (Melnotro.AFSSDK.Internal.WorkspaceServiceProxy, whose messages and data types the files here use) holds:
// written from the client's calls, in the form of the requests in WorkspacesService.cs (credentials in the header,
// parameters in the wrapped body, the result as <Operation>Result).
namespace Melnotro.Designer.Mechatronic.Plugin.Server.IWorkspacesService
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using Melnotro.AFSSDK.Internal.WorkspaceServiceProxy;

    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "GetWorkspaceUrl", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetWorkspaceUrlRequest
    {
        [MessageHeader(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public int WorkspaceID;
    }

    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "GetWorkspaceUrlResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetWorkspaceUrlResponse
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string GetWorkspaceUrlResult;
    }

    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "CreatePaidWorkspace", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class CreatePaidWorkspaceRequest
    {
        [MessageHeader(Namespace = "http://tempuri.org/")]
        public UserCredentials UserCredentials;

        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public CreatePaidWorkspaceModel model;
    }

    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "CreatePaidWorkspaceResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class CreatePaidWorkspaceResponse
    {

    }

    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "CalculatePaidworkspaceCostResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class CalculatePaidworkspaceCostResponse
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public PreCalculatePriceModel CalculatePaidworkspaceCostResult;
    }

    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "PreCalculateChangingUserQuantityPaidWorkspaceResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class PreCalculateChangingUserQuantityPaidWorkspaceResponse
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public PreCalculatePriceModel PreCalculateChangingUserQuantityPaidWorkspaceResult;
    }

    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "ChangeUserQtyByWorkspaceIDResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class ChangeUserQtyByWorkspaceIDResponse
    {

    }

    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "UpgradeWorkspaceResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class UpgradeWorkspaceResponse
    {

    }

    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "SyncAllUsersFromWorspaceToWebDBResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class SyncAllUsersFromWorspaceToWebDBResponse
    {

    }

    // 045's proxy declares these two responses without their result (its callers read none); the client here reads
    // it, so they are declared here with it (this namespace's types are found before the imported ones).
    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "CanUserCreateFreeWorkspaceResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class CanUserCreateFreeWorkspaceResponse
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public bool CanUserCreateFreeWorkspaceResult;
    }

    [DebuggerStepThrough]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [MessageContract(WrapperName = "GetWorkspaceSnapshotsByIDResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class GetWorkspaceSnapshotsByIDResponse
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public SnapshotModel[] GetWorkspaceSnapshotsByIDResult;
    }

    // Data types of the same service that the client passes through and no file declares; nothing here reads their
    // members, so they carry none.
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public class CreatePaidWorkspaceModel
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public class PreCalculatePriceModel
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public class SnapshotModel
    {
    }
}
