// Data contracts of the identity service's internal endpoint that IDSInternal.cs and IDS.Generated.cs use and no
// file declared. Nothing in the part reads their members, so they carry only the extension data the service sends.
// The faults follow the BaseFault/ClientFault/InsufficientPrivilegesFault contracts of the licence endpoint.
namespace Melnotro.AFSSDK.Internal.InternalClients.IDS
{
    /// <summary>
    /// Declares no members. When this type is deserialized, the DataContractSerializer keeps every
    /// element it receives in ExtensionData and writes that data back if the same instance is
    /// serialized again, so a received object can be passed back to the service without losing
    /// fields.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "IDS_Email", Namespace = "http://tempuri.org/")]
    public class IDS_Email : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        /// <summary>
        /// Backing store for ExtensionData. It stays null until the serializer fills it, so an
        /// IDS_Email built with new serializes as an empty element.
        /// </summary>
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        /// <summary>
        /// The serializer sets this while reading and reads it while writing. Replacing or clearing
        /// it drops the elements kept from the last reply.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
    }

    /// <summary>
    /// Same extension-data-only shape as IDS_Email, under the contract name IDS_Account. Its fields
    /// exist on the wire only inside ExtensionData.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "IDS_Account", Namespace = "http://tempuri.org/")]
    public class IDS_Account : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
    }

    /// <summary>
    /// Extension-data-only contract named IDS_Spaces. A received instance keeps whatever elements
    /// the service put in it.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "IDS_Spaces", Namespace = "http://tempuri.org/")]
    public class IDS_Spaces : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
    }

    /// <summary>
    /// Extension-data-only contract named IDS_QueryAccounts. An instance built with new sends an
    /// empty element, because nothing fills its ExtensionData.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "IDS_QueryAccounts", Namespace = "http://tempuri.org/")]
    public class IDS_QueryAccounts : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
    }

    /// <summary>
    /// Extension-data-only contract named IDS_AccountFilter, with the same round-trip rule as the
    /// types above.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "IDS_AccountFilter", Namespace = "http://tempuri.org/")]
    public class IDS_AccountFilter : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "IDS_UserFilter", Namespace = "http://tempuri.org/")]
    public class IDS_UserFilter : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
    }

    /// <summary>
    /// Extension-data-only contract named IDS_QueryGroups. Only data that came from the service can
    /// be sent back in it.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "IDS_QueryGroups", Namespace = "http://tempuri.org/")]
    public class IDS_QueryGroups : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
    }

    [System.Runtime.Serialization.DataContractAttribute(Name = "IDS_QueryGroupMemberships", Namespace = "http://tempuri.org/")]
    public class IDS_QueryGroupMemberships : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
    }

    /// <summary>
    /// Extension-data-only contract named IDS_GroupMembershipFilter, shaped like the other filter
    /// types here.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "IDS_GroupMembershipFilter", Namespace = "http://tempuri.org/")]
    public class IDS_GroupMembershipFilter : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
    }

    /// <summary>
    /// Adds no members of its own. It serializes with every member IDS_User declares, but under the
    /// contract name IDS_CreateUser, so the type name on the wire is what separates the two.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "IDS_CreateUser", Namespace = "http://tempuri.org/")]
    public class IDS_CreateUser : IDS_User
    {
    }

    /// <summary>
    /// ItemName "item" makes each string serialize as an element named item inside the list
    /// element, instead of the default element name string. An empty list becomes an empty element.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name = "_StringList", Namespace = "http://tempuri.org/", ItemName = "item")]
    public class _StringList : System.Collections.Generic.List<string>
    {
    }

    /// <summary>
    /// Same collection shape for IDS_User entries: each user is written as an element named item,
    /// with that user's own members inside it.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name = "_IDS_UserList", Namespace = "http://tempuri.org/", ItemName = "item")]
    public class _IDS_UserList : System.Collections.Generic.List<IDS_User>
    {
    }

    /// <summary>
    /// The KnownType attributes let the serializer accept a fault whose wire type names ClientFault
    /// or InsufficientPrivilegesFault where BaseFault is declared. Without them, such a fault
    /// detail would fail to deserialize.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "BaseFault", Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ClientFault))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InsufficientPrivilegesFault))]
    public class BaseFault : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }

        /// <summary>
        /// Code and Message have no Order, so the DataContractSerializer writes them
        /// alphabetically, Code first. A missing element leaves the property null rather than
        /// raising an error.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Code { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message { get; set; }
    }

    /// <summary>
    /// Lists InsufficientPrivilegesFault as known, so a place that declares ClientFault can also
    /// receive the narrower fault. Code, Message and ExtensionData are inherited from BaseFault.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "ClientFault", Namespace = "http://tempuri.org/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InsufficientPrivilegesFault))]
    public class ClientFault : BaseFault
    {
    }

    /// <summary>
    /// Adds nothing to ClientFault, so it can be told apart only by its type and not by any field.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name = "InsufficientPrivilegesFault", Namespace = "http://tempuri.org/")]
    public class InsufficientPrivilegesFault : ClientFault
    {
    }
}
