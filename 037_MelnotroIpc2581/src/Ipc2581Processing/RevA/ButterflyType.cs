/*
 * Models a Butterfly element with a shape attribute and two optional sizes, diameter and side.
 * Each optional double is paired with a Specified flag marked XmlIgnore. XmlSerializer checks that
 * flag before writing the size and sets it when it reads the size. Callers must therefore set the
 * flag together with the value, or the size does not appear in the XML.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Butterfly", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class ButterflyType {
        
        private double diameterField;

        /// <summary>
        /// This flag is false by default. Setting diameter alone leaves it false, so the attribute
        /// is dropped on output: diameter = 2.5 with diameterSpecified still false writes no
        /// diameter at all.
        /// </summary>
        private bool diameterFieldSpecified;
        
        private butterflyShapeType shapeField;
        
        private double sideField;

        private bool sideFieldSpecified;
        
        /// <summary>
        /// The shape attribute has no Specified flag, so it is always written, even when it was
        /// never set.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public butterflyShapeType shape {
            get {
                return this.shapeField;
            }
            set {
                this.shapeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double diameter {
            get {
                return this.diameterField;
            }
            set {
                this.diameterField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. XmlSerializer finds it by its name, which is
        /// the property name followed by Specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool diameterSpecified {
            get {
                return this.diameterFieldSpecified;
            }
            set {
                this.diameterFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double side {
            get {
                return this.sideField;
            }
            set {
                this.sideField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sideSpecified {
            get {
                return this.sideFieldSpecified;
            }
            set {
                this.sideFieldSpecified = value;
            }
        }
    }
}
