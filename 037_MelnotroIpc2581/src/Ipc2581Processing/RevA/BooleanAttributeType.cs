/*
 * Holds one BooleanAttribute element, which pairs a booleanAttributeName name with a bool value.
 * XmlSerializer reads and writes both as attributes.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("BooleanAttribute", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class BooleanAttributeType {
        
        private booleanAttributeName nameField;
        
        /// <summary>
        /// This is a non-nullable bool with no Specified flag, so it is always written. An instance
        /// whose value was never set writes value="false", and a missing attribute reads back as
        /// false.
        /// </summary>
        private bool valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public booleanAttributeName name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
