namespace Melnotro.AFSSDK.Internal.InternalClients.WorkspaceHelper {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InternalOperation", Namespace="http://schemas.datacontract.org/2004/07/Melnotro.AFSSDK.Internal.InternalOperations")]
    public class InternalOperation : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string IdField;
        
        private string NameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkspaceDetails", Namespace="http://schemas.datacontract.org/2004/07/Alnevio.Workspace.InternalServicesHelper")]
    public class WorkspaceDetails : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.Nullable<System.DateTime> CreatedDateField;
        
        private int CurrentUserCountField;
        
        private string DescriptionField;
        
        private string DisplayHostingUrlField;
        
        private string HostingSubdomainField;
        
        private string HostingUrlField;
        
        private System.Nullable<int> LocationIdField;
        
        private int MaxUserField;
        
        private string NameField;
        
        private string OwnerFirstNameField;
        
        private string OwnerGuidField;
        
        private string OwnerLastNameField;
        
        private string OwnerUsernameField;
        
        private System.Nullable<int> StatusField;
        
        private string StatusNameField;
        
        private System.Nullable<int> TypeField;
        
        private string TypeNameField;
        
        private string WorkspaceGuidField;
        
        private int WorkspaceIdField;
        
        private string RDSShardField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CreatedDate {
            get {
                return this.CreatedDateField;
            }
            set {
                this.CreatedDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CurrentUserCount {
            get {
                return this.CurrentUserCountField;
            }
            set {
                this.CurrentUserCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayHostingUrl {
            get {
                return this.DisplayHostingUrlField;
            }
            set {
                this.DisplayHostingUrlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HostingSubdomain {
            get {
                return this.HostingSubdomainField;
            }
            set {
                this.HostingSubdomainField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HostingUrl {
            get {
                return this.HostingUrlField;
            }
            set {
                this.HostingUrlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LocationId {
            get {
                return this.LocationIdField;
            }
            set {
                this.LocationIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MaxUser {
            get {
                return this.MaxUserField;
            }
            set {
                this.MaxUserField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerFirstName {
            get {
                return this.OwnerFirstNameField;
            }
            set {
                this.OwnerFirstNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerGuid {
            get {
                return this.OwnerGuidField;
            }
            set {
                this.OwnerGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerLastName {
            get {
                return this.OwnerLastNameField;
            }
            set {
                this.OwnerLastNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OwnerUsername {
            get {
                return this.OwnerUsernameField;
            }
            set {
                this.OwnerUsernameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatusName {
            get {
                return this.StatusNameField;
            }
            set {
                this.StatusNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TypeName {
            get {
                return this.TypeNameField;
            }
            set {
                this.TypeNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorkspaceGuid {
            get {
                return this.WorkspaceGuidField;
            }
            set {
                this.WorkspaceGuidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WorkspaceId {
            get {
                return this.WorkspaceIdField;
            }
            set {
                this.WorkspaceIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RDSShard {
            get {
                return this.RDSShardField;
            }
            set {
                this.RDSShardField = value;
            }
        }
    }
}
