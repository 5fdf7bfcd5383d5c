/*
 * Carries a NonstandardAttribute element: a free-form name, a cadPropertyType type, and a value
 * kept as a string, so values of any kind share one representation. It is one of the kinds a
 * StackupLayerType.Items list can hold.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("NonstandardAttribute", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class NonstandardAttributeType {       
        private string nameField;        
        /// <summary>
        /// The type attribute has no Specified flag, so it is always written, even when only name
        /// and value were set.
        /// </summary>
        private cadPropertyType typeField;        
        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public cadPropertyType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }        
        /// <summary>
        /// Nothing here parses the value according to type. It is read and written as the raw
        /// attribute text.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
