/*
 * Serializes a LayerPad element for one pad on one layer, and the PinRef it may point to.
 * LayerPadType combines an optional transform, location, standard-primitive shape reference and
 * pin reference as child elements, with the layer name as an attribute. PinRefType names a
 * component pin through three attributes. Both are plain data holders with no logic.
 */
using System.CodeDom;
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    /// <summary>
    /// Pad layer info.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("LayerPad", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class LayerPadType {
        
        /// <summary>
        /// The only shape allowed is a StandardPrimitiveRef. The property is named Item, but the
        /// XML element name comes from the attribute on it.
        /// </summary>
        private StandardPrimitiveRefType itemField;
        
        private XformType xformField;
        
        private LocationType locationField;
        
        private PinRefType pinRefField;
        
        private string layerRefField;
        
        /// <summary>
        /// Xform, Location and PinRef have no element attribute, so each is written under its
        /// property name, and a null value writes no element.
        /// </summary>
        public XformType Xform {
            get {
                return this.xformField;
            }
            set {
                this.xformField = value;
            }
        }
        
        public LocationType Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("StandardPrimitiveRef")]
        public StandardPrimitiveRefType Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public PinRefType PinRef {
            get {
                return this.pinRefField;
            }
            set {
                this.pinRefField = value;
            }
        }
        
        /// <summary>
        /// The layer name as text; the layer itself is not looked up here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("layerRef")]
        public string LayerRef {
            get {
                return this.layerRefField;
            }
            set {
                this.layerRefField = value;
            }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("PinRef", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class PinRefType {
        
        /// <summary>
        /// All three are free-text attributes; null ones are left out when writing.
        /// </summary>
        private string componentRefField;
        
        private string pinField;
        
        private string titleField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string componentRef {
            get {
                return this.componentRefField;
            }
            set {
                this.componentRefField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string pin {
            get {
                return this.pinField;
            }
            set {
                this.pinField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
    }
}
