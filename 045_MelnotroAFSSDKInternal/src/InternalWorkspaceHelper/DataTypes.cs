// Data types of the internal workspace helper web service that the proxy files use and no file declared,
// written from their callers: a type carries only the members the part's code reads or sets.
// Both the XmlSerializer (the service contract asks for it) and the DataContractSerializer (used by runtimes
// that ignore XmlSerializerFormat on task-based operations) put the members in the service's namespace.
namespace Melnotro.AFSSDK.Internal.InternalWorkspaceHelper
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://tempuri.org/")]
    public partial class UserCredentials
    {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string userid { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string password { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://tempuri.org/")]
    public partial class UserWorkspaceInfo
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://tempuri.org/")]
    public partial class PaginationResultOfUsersOfString
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://tempuri.org/")]
    public partial class SpaceInformationDetail
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://tempuri.org/")]
    public partial class SpaceInfoItem
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://tempuri.org/")]
    public partial class WorkspaceInitializationInfo
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://tempuri.org/")]
    public partial class NodeHostingInfo
    {
    }
}
