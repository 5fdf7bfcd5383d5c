/*
 * Pairs an integerAttributeName name with an integer value as one IntegerAttribute element. It is
 * one of the kinds a StackupLayerType.Items list can hold.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("IntegerAttribute", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class IntegerAttributeType {        
        private integerAttributeName nameField;        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public integerAttributeName name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <summary>
        /// The value is stored as a string but typed as xs:integer for the serializer. It is
        /// therefore not bound to the range of int or long here, and callers must parse it
        /// themselves.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="integer")]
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
