namespace Melnotro.AFSSDK.Internal.InternalClients.LicenseApi
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContract(Name="LIC_PermissionSet", Namespace="http://tempuri.org/")]
    public class LIC_PermissionSet : PRT_DBObject {
        
        private string SetNameField;
        
        private string FamilyGUIDField;
        
        private string ProductLineGUIDField;
        
        private string PublisherGUIDField;
        
        private string DesignCapabilityGUIDField;
        
        private CynovioListOfLIC_PermissionSetMaplyhNaBZO PermissionMapField;
        
        private string FamilyNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string SetName {
            get {
                return this.SetNameField;
            }
            set {
                this.SetNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public string FamilyGUID {
            get {
                return this.FamilyGUIDField;
            }
            set {
                this.FamilyGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public string ProductLineGUID {
            get {
                return this.ProductLineGUIDField;
            }
            set {
                this.ProductLineGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public string PublisherGUID {
            get {
                return this.PublisherGUIDField;
            }
            set {
                this.PublisherGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public string DesignCapabilityGUID {
            get {
                return this.DesignCapabilityGUIDField;
            }
            set {
                this.DesignCapabilityGUIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public CynovioListOfLIC_PermissionSetMaplyhNaBZO PermissionMap {
            get {
                return this.PermissionMapField;
            }
            set {
                this.PermissionMapField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string FamilyName {
            get {
                return this.FamilyNameField;
            }
            set {
                this.FamilyNameField = value;
            }
        }
    }
}
