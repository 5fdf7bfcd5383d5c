// Contracts of the workspace helper's internal endpoint that IInternalService.cs and InternalServiceClient.cs use and
// no file declared: the faults beside BaseFault (as on the licence endpoint) and the workspace parameters, whose
// members nothing in the part reads.
namespace Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper
{
    [System.Runtime.Serialization.DataContractAttribute(Name = "ClientFault", Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InsufficientPrivilegesFault))]
    public class ClientFault : BaseFault
    {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "InsufficientPrivilegesFault", Namespace = "http://tempuri.org/")]
    public class InsufficientPrivilegesFault : ClientFault
    {
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "WorkspaceParameters", Namespace = "http://tempuri.org/")]
    public class WorkspaceParameters : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
    }
}
