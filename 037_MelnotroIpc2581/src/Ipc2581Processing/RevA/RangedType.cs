/*
 * Holds one Ranged characteristic: a name with lower and upper bound values, a unit, optional
 * engineering tolerances, and a definition source. Each of the four doubles has a Specified flag
 * marked XmlIgnore, so a Ranged element may carry either bound, both, or neither. XmlSerializer
 * writes a double only when its flag is true, and sets the flag when it reads the attribute.
 * String attributes are written only when they are non-null. CharacteristicsType keeps these
 * objects in its Ranged array.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Ranged", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public partial class RangedType {
        
        private string definitionSourceField;
        
        private double engineeringNegativeToleranceField;

        private bool engineeringNegativeToleranceFieldSpecified;
        
        private double engineeringPositiveToleranceField;

        private bool engineeringPositiveToleranceFieldSpecified;
        
        private string engineeringUnitOfMeasureField;
        
        /// <summary>
        /// Suppose rangedCharacteristicLowerValue = 1 with its flag true while the upper flag stays
        /// false. Then only rangedCharacteristicLowerValue="1" is written, which gives an
        /// open-ended range with no upper attribute.
        /// </summary>
        private double rangedCharacteristicLowerValueField;

        private bool rangedCharacteristicLowerValueFieldSpecified;
        
        private string rangedCharacteristicNameField;
        
        /// <summary>
        /// Nothing here checks that the upper bound is not below the lower one. For example, a
        /// lower bound of 5 and an upper bound of 3 are both stored and written as given.
        /// </summary>
        private double rangedCharacteristicUpperValueField;

        private bool rangedCharacteristicUpperValueFieldSpecified;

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
        public string rangedCharacteristicName {
            get {
                return this.rangedCharacteristicNameField;
            }
            set {
                this.rangedCharacteristicNameField = value;
            }
        }
        
        /// <summary>
        /// Reading an element without this attribute leaves the bound at 0 and its flag false. The
        /// flag is how an absent bound is told apart from an explicit 0.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double rangedCharacteristicLowerValue {
            get {
                return this.rangedCharacteristicLowerValueField;
            }
            set {
                this.rangedCharacteristicLowerValueField = value;
            }
        }
        
        /// <summary>
        /// Callers that fill rangedCharacteristicLowerValue must set this flag to true, or the
        /// bound is dropped when serializing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rangedCharacteristicLowerValueSpecified {
            get {
                return this.rangedCharacteristicLowerValueFieldSpecified;
            }
            set {
                this.rangedCharacteristicLowerValueFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double rangedCharacteristicUpperValue {
            get {
                return this.rangedCharacteristicUpperValueField;
            }
            set {
                this.rangedCharacteristicUpperValueField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool rangedCharacteristicUpperValueSpecified {
            get {
                return this.rangedCharacteristicUpperValueFieldSpecified;
            }
            set {
                this.rangedCharacteristicUpperValueFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// The unit is free text. Nothing here converts the bounds or the tolerances between units.
        /// </summary>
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
        /// The tolerance is stored as given, with no sign check and no link to either bound.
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
        
        /// <summary>
        /// This flag follows the same pattern as the bound flags: false by default, and true after
        /// the attribute has been read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool engineeringNegativeToleranceSpecified {
            get {
                return this.engineeringNegativeToleranceFieldSpecified;
            }
            set {
                this.engineeringNegativeToleranceFieldSpecified = value;
            }
        }
        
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
