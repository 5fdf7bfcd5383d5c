/*
 * Holds one Textual characteristic as three string attributes: a definition source, a
 * characteristic name, and its free-text value. CharacteristicsType keeps these objects in its
 * Textual array.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Textual", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class TextualType {
        
        /// <summary>
        /// Because each attribute is a string, it is left out on write when null and reads back as
        /// null when absent. No Specified flags are needed.
        /// </summary>
        private string definitionSourceField;
        
        private string textualCharacteristicNameField;
        
        private string textualCharacteristicValueField;
        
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
        public string textualCharacteristicName {
            get {
                return this.textualCharacteristicNameField;
            }
            set {
                this.textualCharacteristicNameField = value;
            }
        }
        
        /// <summary>
        /// The value is plain text with no parsing or length check. An empty string is written as
        /// an empty attribute, while null writes nothing.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string textualCharacteristicValue {
            get {
                return this.textualCharacteristicValueField;
            }
            set {
                this.textualCharacteristicValueField = value;
            }
        }
    }
}
