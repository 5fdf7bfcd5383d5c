/*
 * Describes one DrillTool element: an id, a type, a finished size with plus and minus tolerances,
 * an optional bit unit, and a drill size kept as text. LayerType exposes these objects as its
 * DrillTools array. Every member maps to an attribute. Only bitUnit has a Specified flag, so the
 * other value-typed attributes are always written.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("DrillTool", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class DrillToolType {
        
        private bitUnitType bitUnitField;

        /// <summary>
        /// Set this to true together with bitUnit, or the bitUnit attribute is not written. Reading
        /// a DrillTool that has bitUnit sets this flag to true. Reading one without it leaves the
        /// flag false and bitUnit at its default.
        /// </summary>
        private bool bitUnitFieldSpecified;
        
        private string drillSizeField;
        
        /// <summary>
        /// Unlike drillSize, this value is numeric. A missing attribute therefore reads as 0, and
        /// an unset value writes finishSize="0".
        /// </summary>
        private double finishSizeField;
        
        private string idField;
        
        /// <summary>
        /// The two tolerances are stored as given. Nothing here adds them to finishSize or checks
        /// their signs.
        /// </summary>
        private double tolMinusField;
        
        private double tolPlusField;
        
        private drillType typeField;
        
        /// <summary>
        /// A null id is left out of the output, and a missing id reads back as null.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public drillType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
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
        public bitUnitType bitUnit {
            get {
                return this.bitUnitField;
            }
            set {
                this.bitUnitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bitUnitSpecified {
            get {
                return this.bitUnitFieldSpecified;
            }
            set {
                this.bitUnitFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double finishSize {
            get {
                return this.finishSizeField;
            }
            set {
                this.finishSizeField = value;
            }
        }

        /// <summary>
        /// The drill size is held as a string, so nothing here parses it or compares it with
        /// finishSize.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string drillSize {
            get {
                return this.drillSizeField;
            }
            set {
                this.drillSizeField = value;
            }
        }
    }
}
