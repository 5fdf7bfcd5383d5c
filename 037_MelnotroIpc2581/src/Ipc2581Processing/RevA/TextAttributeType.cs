/*
 * Pairs a textAttributeName name with a string value as one TextAttribute element. It is one of
 * the kinds a StackupLayerType.Items list can hold.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("TextAttribute", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class TextAttributeType {        
        /// <summary>
        /// A null value is omitted from the output. The name has no Specified flag and is always
        /// written, so even an instance that was never filled in still writes a name attribute.
        /// </summary>
        private textAttributeName nameField; private string valueField;
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public textAttributeName name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }        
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
