namespace Melnotro.AFSSDK.Internal.InternalClients.LicenseApi
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContract(Name="PRT_Object", Namespace="http://tempuri.org/")]
    [System.Runtime.Serialization.KnownType(typeof(PRT_DBObject))]
    [System.Runtime.Serialization.KnownType(typeof(LIC_PermissionSetFamily))]
    [System.Runtime.Serialization.KnownType(typeof(LIC_ProductLine))]
    [System.Runtime.Serialization.KnownType(typeof(LIC_Product))]
    [System.Runtime.Serialization.KnownType(typeof(LIC_License))]
    [System.Runtime.Serialization.KnownType(typeof(LIC_LicenseExt))]
    [System.Runtime.Serialization.KnownType(typeof(LIC_LicenseKind))]
    [System.Runtime.Serialization.KnownType(typeof(LIC_LicenseUsage))]
    [System.Runtime.Serialization.KnownType(typeof(LIC_LicenseGeographicScope))]
    [System.Runtime.Serialization.KnownType(typeof(LIC_PermissionSetMap))]
    [System.Runtime.Serialization.KnownType(typeof(LIC_PermissionSetItem))]
    [System.Runtime.Serialization.KnownType(typeof(LIC_PermissionSet))]
    public class PRT_Object : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private System.DateTime LastModifiedDateField;
        
        private System.Nullable<System.DateTime> LastRefreshedField;
        
        private string GUIDField;
        
        private string OwnerGUIDField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastModifiedDate {
            get {
                return this.LastModifiedDateField;
            }
            set {
                this.LastModifiedDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public System.Nullable<System.DateTime> LastRefreshed {
            get {
                return this.LastRefreshedField;
            }
            set {
                this.LastRefreshedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string GUID {
            get {
                return this.GUIDField;
            }
            set {
                this.GUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public string OwnerGUID {
            get {
                return this.OwnerGUIDField;
            }
            set {
                this.OwnerGUIDField = value;
            }
        }
    }
}
