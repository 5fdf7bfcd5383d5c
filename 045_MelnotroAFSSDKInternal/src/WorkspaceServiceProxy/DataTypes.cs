// Data types of the workspace web service that the proxy files use and no file declared,
// written from their callers: a type carries only the members the part's code reads or sets.
namespace Melnotro.AFSSDK.Internal.WorkspaceServiceProxy
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class UserCredentials
    {
        public string userid { get; set; }
        public string password { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class UserWorkspaceInfo
    {
        public int workspaceid { get; set; }
        public string name { get; set; }
        public System.DateTime? createdate { get; set; }
        public int? status { get; set; }
        public System.DateTime? startdate { get; set; }
        public System.DateTime? expirationdate { get; set; }
        public int? maxuser { get; set; }
        public int? currentusercount { get; set; }
        public int? type { get; set; }
        public string typename { get; set; }
        public string hostingurl { get; set; }
        public string licenseid { get; set; }
        public string zouraid { get; set; }
        public string spacesubscriptionguid { get; set; }
        public string description { get; set; }
        public string displayhostingurl { get; set; }
        public int? locationid { get; set; }
        public string creator { get; set; }
        public string locationname { get; set; }
        public bool? isadministrator { get; set; }
        public bool? isdefault { get; set; }
        public string statusname { get; set; }
        public string legacyhostingurl { get; set; }
        public string owneraccountguid { get; set; }
        public bool? hasadministrators { get; set; }
        public string owneruserguid { get; set; }
        public bool issecure { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class WorkspaceLocation
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class WorkspaceType
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class WorkspaceLocationWithPermissionCheck
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class AlnevioSpaceLicenseInfo
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class CreateFreeWorkspaceModel
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class CreateWorkspaceForUserModel
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class CheckUserHasPermissionToCreateWorkspaceModel
    {
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempuri.org/")]
    public partial class EditWorkspaceBasicInfoModel
    {
    }
}
