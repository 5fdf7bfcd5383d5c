// Data types of the workspace web service that the proxy files use and no file declared,
// written from their callers: a type carries only the members the part's code reads or sets.
// Both the XmlSerializer (the service contract asks for it) and the DataContractSerializer (used by runtimes
// that ignore XmlSerializerFormat on task-based operations) put the members in the service's namespace.
namespace Melnotro.AFSSDK.Internal.WorkspaceServiceProxy
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://tempuri.org/")]
    public partial class UserCredentials
    {
        /// <summary>
        /// EmitDefaultValue = false makes the DataContractSerializer leave out userid when it is
        /// null; password below follows the same rule. The XmlSerializer ignores DataMember
        /// attributes entirely.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string userid { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string password { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://tempuri.org/")]
    public partial class UserWorkspaceInfo
    {
        /// <summary>
        /// workspaceid is a plain int, so with EmitDefaultValue = false the DataContractSerializer
        /// omits the value 0. On reading, a missing element also yields 0, so 0 and absent look the
        /// same. The XmlSerializer still writes 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public int workspaceid { get; set; }
        /// <summary>
        /// ownerid follows the same rule: 0 is not written by the DataContractSerializer.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public int ownerid { get; set; }
        /// <summary>
        /// No member sets Order, so the DataContractSerializer writes members alphabetically
        /// (createdate, creator, currentusercount, and so on), while the XmlSerializer keeps the
        /// declared order. The two formats therefore differ in element order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string name { get; set; }
        /// <summary>
        /// Nullable members such as createdate are omitted only when null; a date that has been set
        /// is always written.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public System.DateTime? createdate { get; set; }
        /// <summary>
        /// For int? the default is null, not 0, so status = 0 is written while workspaceid = 0 is
        /// not.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public int? status { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public System.DateTime? startdate { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public System.DateTime? expirationdate { get; set; }
        /// <summary>
        /// maxuser and currentusercount are both nullable, so a count of 0 still reaches the wire
        /// and can be told apart from a missing value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public int? maxuser { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public int? currentusercount { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public int? type { get; set; }
        /// <summary>
        /// typename, like the other members here, keeps its lowercase name as the element name in
        /// both serializers, so renaming the property changes the wire format.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string typename { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string hostingurl { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string licenseid { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string zouraid { get; set; }
        /// <summary>
        /// Held as a string rather than a Guid, so the serializer passes its text through without
        /// parsing or format checks.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string spacesubscriptionguid { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string description { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string displayhostingurl { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public int? locationid { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string creator { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string locationname { get; set; }
        /// <summary>
        /// Nullable flags like isadministrator have three states: null is omitted, while false and
        /// true are both written.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public bool? isadministrator { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public bool? isdefault { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string statusname { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string legacyhostingurl { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string owneraccountguid { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public bool? hasadministrators { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public string owneruserguid { get; set; }
        /// <summary>
        /// issecure is a plain bool, so the DataContractSerializer drops false and reads a missing
        /// element back as false; only true appears on the wire.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public bool issecure { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://tempuri.org/")]
    public partial class WorkspaceLocation
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://tempuri.org/")]
    public partial class WorkspaceType
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://tempuri.org/")]
    public partial class WorkspaceLocationWithPermissionCheck
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://tempuri.org/")]
    public partial class AlnevioSpaceLicenseInfo
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://tempuri.org/")]
    public partial class CreateFreeWorkspaceModel
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://tempuri.org/")]
    public partial class CreateWorkspaceForUserModel
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://tempuri.org/")]
    public partial class CheckUserHasPermissionToCreateWorkspaceModel
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://tempuri.org/")]
    public partial class EditWorkspaceBasicInfoModel
    {
    }
}
