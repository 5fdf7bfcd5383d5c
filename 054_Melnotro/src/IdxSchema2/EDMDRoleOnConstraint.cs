namespace IdxSchema2 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/administration")]
    [System.Xml.Serialization.XmlRootAttribute("EDMDRoleOnConstraint", Namespace="http://www.prostep.org/ecad-mcad/edmd/2.0/administration", IsNullable=true)]
    public class EDMDRoleOnConstraint : EDMDRoleOnObject {
        
        private string contextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string Context {
            get {
                return this.contextField;
            }
            set {
                this.contextField = value;
            }
        }
    }
}
