/*
 * Represents a BoundingBox element as four double attributes that give the lower-left and
 * upper-right corners of a rectangle.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("BoundingBox", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class BoundingBoxType {
        
        /// <summary>
        /// None of the four coordinates has a Specified flag, so each is always written. A new
        /// instance writes all four as 0. Nothing here checks that the lower-left values are no
        /// greater than the upper-right ones, so swapped corners are stored and written exactly as
        /// given.
        /// </summary>
        private double lowerLeftXField;
        
        private double lowerLeftYField;
        
        private double upperRightXField;
        
        private double upperRightYField;
        
        /// <summary>
        /// XmlSerializer formats doubles through XmlConvert, so the output always uses a dot as the
        /// decimal separator whatever the current culture is. For example, 1.5 is written as
        /// lowerLeftX="1.5".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double lowerLeftX {
            get {
                return this.lowerLeftXField;
            }
            set {
                this.lowerLeftXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double lowerLeftY {
            get {
                return this.lowerLeftYField;
            }
            set {
                this.lowerLeftYField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double upperRightX {
            get {
                return this.upperRightXField;
            }
            set {
                this.upperRightXField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double upperRightY {
            get {
                return this.upperRightYField;
            }
            set {
                this.upperRightYField = value;
            }
        }
    }
}
