/*
 * Holds one Enumerated characteristic as three string attributes: where the definition comes from,
 * the characteristic name, and its chosen value. CharacteristicsType keeps these objects in its
 * Enumerated array.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Enumerated", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class EnumeratedType {
        
        /// <summary>
        /// All three attributes are strings, so an unset one is omitted on write and an absent one
        /// reads back as null. No check ties the value to any list of allowed values.
        /// </summary>
        private string definitionSourceField;
        
        private string enumeratedCharacteristicNameField;
        
        private string enumeratedCharacteristicValueField;
        
        /// <summary>
        /// The definition source is free text and is not interpreted here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string definitionSource {
            get {
                return this.definitionSourceField;
            }
            set {
                this.definitionSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string enumeratedCharacteristicName {
            get {
                return this.enumeratedCharacteristicNameField;
            }
            set {
                this.enumeratedCharacteristicNameField = value;
            }
        }
        
        /// <summary>
        /// An empty string is written as an empty attribute, while null writes no attribute at all.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string enumeratedCharacteristicValue {
            get {
                return this.enumeratedCharacteristicValueField;
            }
            set {
                this.enumeratedCharacteristicValueField = value;
            }
        }
    }
}
