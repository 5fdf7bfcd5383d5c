/*
 * Two XML-serialization shapes: ColorType holds one color as r, g and b attributes, and
 * ColorRefType points to a color by its id attribute. Neither has any logic; XmlSerializer fills
 * the fields through the properties when reading and reads them back when writing.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Color", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class ColorType {
        
        /// <summary>
        /// Channels are stored as strings, so nothing in this class checks that a value is a
        /// non-negative number; the text that is set is the text that is held.
        /// </summary>
        private string rField;
        
        private string gField;
        
        private string bField;
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string r {
            get {
                return this.rField;
            }
            set {
                this.rField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string g {
            get {
                return this.gField;
            }
            set {
                this.gField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="nonNegativeInteger")]
        public string b {
            get {
                return this.bField;
            }
            set {
                this.bField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("ColorRef", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class ColorRefType {
        
        /// <summary>
        /// Only the id text is stored; this class does no lookup of the color it names.
        /// </summary>
        private string idField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
}
