/*
 * Serializes a StackupImpedance element: a value with its type and plus/minus tolerances as
 * attributes, an introduction string, and a mixed Items list of layer references, contours,
 * locations, polylines and transforms. It stores values only and does no calculation.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("StackupImpedance", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class StackupImpedanceType {
        
        private object[] itemsField;

        private double valueField;
        
        private stackImpedanceType typeField;
        
        private double tolPlusField;
        
        private double tolMinusField;
        
        private string introductionField;
        
        /// <summary>
        /// There is no choice identifier here. Each of the five listed classes maps to one element
        /// name, so the serializer picks the name from the item's runtime type, and items keep
        /// their array order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LayerRef", typeof(LayerRefType))]
        [System.Xml.Serialization.XmlElementAttribute("Contour", typeof(ContourType))]
        [System.Xml.Serialization.XmlElementAttribute("Location", typeof(LocationType))]
        [System.Xml.Serialization.XmlElementAttribute("Polyline", typeof(PolylineType))]
        [System.Xml.Serialization.XmlElementAttribute("Xform", typeof(XformType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double value {
            get {
                return this.valueField;
            }
            // Inside this setter, value is the implicit setter argument, not the property, so the
            // assignment stores the incoming number.
            set {
                this.valueField = value;
            }
        }
        
        /// <summary>
        /// type is an enum attribute with no Specified flag, so it is always written, as the enum's
        /// zero value when unset.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public stackImpedanceType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <summary>
        /// The tolerances are two separate doubles, always written and 0 when never set; nothing
        /// relates them to value.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double tolPlus {
            get {
                return this.tolPlusField;
            }
            set {
                this.tolPlusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double tolMinus {
            get {
                return this.tolMinusField;
            }
            set {
                this.tolMinusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string introduction {
            get {
                return this.introductionField;
            }
            set {
                this.introductionField = value;
            }
        }
    }
}
