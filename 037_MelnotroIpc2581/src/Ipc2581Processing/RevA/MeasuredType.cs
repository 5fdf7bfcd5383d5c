/*
 * Holds one Measured characteristic: a named numeric value with its unit, optional engineering
 * tolerances, and the source of its definition. The value and both tolerances are doubles, and
 * each is paired with a Specified flag marked XmlIgnore. XmlSerializer writes such an attribute
 * only when its flag is true, and sets the flag when it reads the attribute. String attributes are
 * written only when they are non-null. CharacteristicsType keeps these objects in its Measured
 * array.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Measured", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class MeasuredType {
        
        private string definitionSourceField;
        
        private double engineeringNegativeToleranceField;

        /// <summary>
        /// This flag defaults to false, so a tolerance assigned without also setting the flag never
        /// reaches the XML. For example, engineeringNegativeTolerance = 0.1 with this flag still
        /// false writes no such attribute.
        /// </summary>
        private bool engineeringNegativeToleranceFieldSpecified;
        
        private double engineeringPositiveToleranceField;

        private bool engineeringPositiveToleranceFieldSpecified;
        
        /// <summary>
        /// The unit is free text. Nothing here converts the value or the tolerances between units.
        /// </summary>
        private string engineeringUnitOfMeasureField;
        
        private string measuredCharacteristicNameField;
        
        /// <summary>
        /// A Measured element without this attribute reads back as 0 with
        /// measuredCharacteristicValueSpecified false. The flag is what tells this case apart from
        /// an explicit value of 0, which reads as 0 with the flag true.
        /// </summary>
        private double measuredCharacteristicValueField;

        private bool measuredCharacteristicValueFieldSpecified;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string definitionSource {
            get {
                return this.definitionSourceField;
            }
            set {
                this.definitionSourceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string measuredCharacteristicName {
            get {
                return this.measuredCharacteristicNameField;
            }
            set {
                this.measuredCharacteristicNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double measuredCharacteristicValue {
            get {
                return this.measuredCharacteristicValueField;
            }
            set {
                this.measuredCharacteristicValueField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this flag out of the XML. XmlSerializer recognises it by its name, which
        /// is the value property's name followed by Specified.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool measuredCharacteristicValueSpecified {
            get {
                return this.measuredCharacteristicValueFieldSpecified;
            }
            set {
                this.measuredCharacteristicValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string engineeringUnitOfMeasure {
            get {
                return this.engineeringUnitOfMeasureField;
            }
            set {
                this.engineeringUnitOfMeasureField = value;
            }
        }
        
        /// <summary>
        /// The tolerance is stored as given. Nothing here checks its sign or combines it with
        /// measuredCharacteristicValue.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double engineeringNegativeTolerance {
            get {
                return this.engineeringNegativeToleranceField;
            }
            set {
                this.engineeringNegativeToleranceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool engineeringNegativeToleranceSpecified {
            get {
                return this.engineeringNegativeToleranceFieldSpecified;
            }
            set {
                this.engineeringNegativeToleranceFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// The positive tolerance is independent of the negative one. Either can be present without
        /// the other, because each has its own flag.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double engineeringPositiveTolerance {
            get {
                return this.engineeringPositiveToleranceField;
            }
            set {
                this.engineeringPositiveToleranceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool engineeringPositiveToleranceSpecified {
            get {
                return this.engineeringPositiveToleranceFieldSpecified;
            }
            set {
                this.engineeringPositiveToleranceFieldSpecified = value;
            }
        }
    }
}
