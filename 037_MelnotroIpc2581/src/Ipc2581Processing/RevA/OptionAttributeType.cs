/*
 * Pairs an optionAttributeName name with an optionValue value as one OptionAttribute element. It
 * is one of the kinds a StackupLayerType.Items list can hold.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("OptionAttribute", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class OptionAttributeType {       
        private optionAttributeName nameField;        
        private optionValue valueField;        
        /// <summary>
        /// The explicit attribute name keeps the XML attribute spelled "name" even though the
        /// property is called Name. Without it, the serializer would write and expect an attribute
        /// called Name.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public optionAttributeName Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }        
        /// <summary>
        /// The value has no Specified flag, so it is always written.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public optionValue value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
