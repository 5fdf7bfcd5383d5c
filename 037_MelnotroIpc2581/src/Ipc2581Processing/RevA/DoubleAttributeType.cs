/*
 * Pairs a doubleAttributeName name with a double value as one DoubleAttribute element. It is one
 * of the element kinds a StackupLayerType.Items list can hold.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("DoubleAttribute", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class DoubleAttributeType {        
        private doubleAttributeName nameField;        
        /// <summary>
        /// The value has no Specified flag, so it is always written, as 0 when never set. It is
        /// formatted through XmlConvert, so the decimal separator does not depend on culture.
        /// </summary>
        private double valueField;        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public doubleAttributeName name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
