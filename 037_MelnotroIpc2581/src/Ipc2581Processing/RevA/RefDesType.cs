/*
 * Describes a RefDes element: a name attribute, an optional populate flag, and repeated Tuning and
 * Firmware children held in arrays. Elements are written in property order, so Tuning comes before
 * Firmware, although the fields are listed the other way round.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("RefDes", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class RefDesType {
        
        private FirmwareType[] firmwareField;
        
        private string nameField;
        
        /// <summary>
        /// The populate attribute is written only when populateSpecified is true, so a false
        /// populate can be told apart from a missing one. Reading populate="false" gives false with
        /// the flag true, while no attribute gives false with the flag false.
        /// </summary>
        private bool populateField;

        private bool populateFieldSpecified;
        
        private TuningType[] tuningField;

        /// <summary>
        /// A null or empty array writes no Tuning elements. When reading, each Tuning child adds
        /// one entry in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Tuning")]
        public TuningType[] Tuning {
            get {
                return this.tuningField;
            }
            set {
                this.tuningField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Firmware")]
        public FirmwareType[] Firmware {
            get {
                return this.firmwareField;
            }
            set {
                this.firmwareField = value;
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
        public bool populate {
            get {
                return this.populateField;
            }
            set {
                this.populateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool populateSpecified {
            get {
                return this.populateFieldSpecified;
            }
            set {
                this.populateFieldSpecified = value;
            }
        }
    }
}
