/*
 * Maps a Tuning element with a value attribute and a comments attribute, both strings. RefDesType
 * holds these objects in its Tuning array.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Tuning", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class TuningType {
        
        private string commentsField;
        
        private string valueField;
        
        /// <summary>
        /// The value is kept as text rather than a number, so nothing here parses or range-checks
        /// it. A null value or null comments are omitted on write.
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
    }
}
