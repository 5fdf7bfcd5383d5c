/*
 * Carries the LayerHole element of a pad stack: hole name, diameter, plating, tolerances and
 * position as attributes, plus an optional Span child element. It only stores values for
 * XmlSerializer; nothing here computes or checks them.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    /// <summary>
    /// Pad stack Hole - in One physical layer info.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("LayerHole", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class LayerHoleType {
        
        /// <summary>
        /// Written as a child element named Span after the property; a null Span writes no element.
        /// </summary>
        private SpanType spanField;
        
        private string nameField;
        
        /// <summary>
        /// Value-type attributes without Specified companions are always written, so an unset
        /// diameter, tolerance or position appears as 0.
        /// </summary>
        private double diameterField;
        
        /// <summary>
        /// platingStatus is an enum with no Specified flag, so it is always written; when unset it
        /// holds the enum's zero value.
        /// </summary>
        private platingStatusType platingStatusField;
        
        /// <summary>
        /// plusTol and minusTol are separate fields, so an asymmetric tolerance is stored as two
        /// values; nothing checks their signs.
        /// </summary>
        private double plusTolField;
        
        private double minusTolField;
        
        /// <summary>
        /// x and y are written as attributes exactly as set; no transform is applied here.
        /// </summary>
        private double xField;
        
        private double yField;

        public SpanType Span {
            get {
                return this.spanField;
            }
            set {
                this.spanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public platingStatusType platingStatus {
            get {
                return this.platingStatusField;
            }
            set {
                this.platingStatusField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double plusTol {
            get {
                return this.plusTolField;
            }
            set {
                this.plusTolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double minusTol {
            get {
                return this.minusTolField;
            }
            set {
                this.minusTolField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double x {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
    }
}
