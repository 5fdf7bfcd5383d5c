/*
 * Groups characteristics under one category attribute and holds four kinds in arrays. Measured
 * entries are numeric values with tolerances, Ranged entries carry lower and upper bounds, and
 * Enumerated and Textual entries are name and value pairs. Each array maps to repeated sibling
 * elements with no wrapper. XmlSerializer writes them in the order the properties are declared,
 * not in the order of the fields.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Characteristics", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class CharacteristicsType {
        
        private bomCategoryType categoryField;
        
        private EnumeratedType[] enumeratedField;
        
        private MeasuredType[] measuredField;
        
        private RangedType[] rangedField;
        
        private TextualType[] textualField;
        
        /// <summary>
        /// A null or empty array writes no Measured elements. When reading, each Measured child
        /// adds one entry in document order, and the Ranged, Enumerated and Textual arrays are
        /// filled the same way.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Measured")]
        public MeasuredType[] Measured {
            get {
                return this.measuredField;
            }
            set {
                this.measuredField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Ranged")]
        public RangedType[] Ranged {
            get {
                return this.rangedField;
            }
            set {
                this.rangedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Enumerated")]
        public EnumeratedType[] Enumerated {
            get {
                return this.enumeratedField;
            }
            set {
                this.enumeratedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Textual")]
        public TextualType[] Textual {
            get {
                return this.textualField;
            }
            set {
                this.textualField = value;
            }
        }
        
        /// <summary>
        /// The category attribute has no Specified flag, so it is always written, even for an
        /// instance whose category was never assigned.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bomCategoryType category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
    }
}
