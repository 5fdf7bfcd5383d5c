namespace IdxSchema2 {
    using System.Xml.Serialization;
    
    // Base of the administration roles on objects (EDMDRoleOnConstraint beside it), which no part declared: written
    // from the role enums of the same schema namespace (022 builds them from Edmd.Common.Enums.cs) on 022's EDMDObject.
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/administration")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EDMDRoleOnConstraint))]
    public abstract class EDMDRoleOnObject : EDMDObject {
        
        /// <remarks/>
        public string RoleName { get; set; }
        
        /// <remarks/>
        public EDMDRoleOnItemType RoleType { get; set; }
        
        /// <remarks/>
        public EDMDRoleOnItemCategory Category { get; set; }
        
        /// <remarks/>
        public EDMDRoleOnItemFunction Function { get; set; }
    }
}
