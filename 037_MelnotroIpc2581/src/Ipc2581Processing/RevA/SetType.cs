/*
 * Models the Set element, a group of items under shared attributes such as net, polarity, pad
 * usage, test point, geometry, plating and tool reference. Items is an object array written under
 * many element names, and SetElementItemsElementName supplies the name for each index, either as
 * read from XML or derived from the item's runtime type. Each optional enum and bool attribute
 * pairs with a Specified flag that decides whether the attribute is written at all.
 */
using System.Xml.Serialization;
using System.Linq;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Set", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class SetType {
        
        /// <summary>
        /// Mixed item kinds in document order. Several element names share one class
        /// (FiducialType), or plain object, so the class of an item does not by itself fix its
        /// element name.
        /// </summary>
        private object[] itemsField;
        
        private string netField;
        
        private polarityType polarityFieldField;
        
        private bool polarityFieldSpecifiedField;
        
        private padUsageType padUsageFieldField;
        
        private bool padUsageFieldSpecifiedField;
        
        private bool testPointField;

        private bool testPointFieldSpecifiedField;
        
        private string geometryField;
        
        private bool plateField;
        
        private bool plateFieldSpecifiedField;
        
        private string toolIdRefField;
        
        /// <summary>
        /// Names as last set, normally by the serializer when reading. They are kept so that items
        /// whose class serves several element names keep the name they were read under.
        /// </summary>
        private SetElementItemsChoiceType[] setElementItemsElementNameField;
        
        /// <summary>
        /// The element name is chosen per item by the choice identifier. Several names map to
        /// FiducialType and three map to object, so for those items the stored names, not the type,
        /// decide the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Pad", typeof(PadType))]
        [System.Xml.Serialization.XmlElementAttribute("GlobalFiducial", typeof(FiducialType))]
        [System.Xml.Serialization.XmlElementAttribute("GoodPanelMark", typeof(FiducialType))]
        [System.Xml.Serialization.XmlElementAttribute("Hole", typeof(HoleType))]
        [System.Xml.Serialization.XmlElementAttribute("Fiducial", typeof(object))]
        [System.Xml.Serialization.XmlElementAttribute("LineDesc", typeof(LineDescType))]
        [System.Xml.Serialization.XmlElementAttribute("LineDescGroup", typeof(object))]
        [System.Xml.Serialization.XmlElementAttribute("Features", typeof(FeaturesType))]
        [System.Xml.Serialization.XmlElementAttribute("LocalFiducial", typeof(FiducialType))]
        [System.Xml.Serialization.XmlElementAttribute("NonstandardAttribute", typeof(NonstandardAttributeType))]
        [System.Xml.Serialization.XmlElementAttribute("OptionAttribute", typeof(OptionAttributeType))]
        [System.Xml.Serialization.XmlElementAttribute("Slot", typeof(SlotType))]
        [System.Xml.Serialization.XmlElementAttribute("TextAttribute", typeof(TextAttributeType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("SetElementItemsElementName")]
        [System.Xml.Serialization.XmlElementAttribute("IntegerAttribute", typeof(IntegerAttributeType))]
        [System.Xml.Serialization.XmlElementAttribute("LineDescRef", typeof(LineDescRefType))]
        [System.Xml.Serialization.XmlElementAttribute("Attribute", typeof(object))]
        [System.Xml.Serialization.XmlElementAttribute("BadBoardMark", typeof(FiducialType))]
        [System.Xml.Serialization.XmlElementAttribute("BooleanAttribute", typeof(BooleanAttributeType))]
        [System.Xml.Serialization.XmlElementAttribute("Color", typeof(ColorType))]
        [System.Xml.Serialization.XmlElementAttribute("ColorGroup", typeof(object))]
        [System.Xml.Serialization.XmlElementAttribute("ColorRef", typeof(ColorRefType))]
        [System.Xml.Serialization.XmlElementAttribute("DoubleAttribute", typeof(DoubleAttributeType))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
        
        /// <summary>
        /// Returns the names last set when they match Items in length; otherwise derived from Items:
        /// the runtime type name with "Type" removed is parsed as an enum member, e.g. PadType gives
        /// Pad. Element names set on reading XML are kept.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public SetElementItemsChoiceType[] SetElementItemsElementName
        {
            get
            {
                // Stored names are reused only when both arrays exist and have equal length, so
                // each item still has exactly one name.
                if (this.setElementItemsElementNameField != null && Items != null
                    && this.setElementItemsElementNameField.Length == Items.Length)
                {
                    return this.setElementItemsElementNameField;
                }
                // Example: an item of type LineDescRefType gives LineDescRef. A FiducialType item
                // gives Fiducial whichever fiducial element it came from, and a plain object gives
                // Object, which parses only if the enum has such a member.
                var rs = from e in Items select e;
                var result = rs.Select(e =>
                {
                    // TryParse overwrites this initial None on success and failure alike; a failed
                    // parse yields the enum's zero value.
                    SetElementItemsChoiceType itemType = SetElementItemsChoiceType.None;
                    var typeName = e.GetType().Name.Replace("Type", "");
                    System.Enum.TryParse(typeName, false, out itemType);
                    return itemType;
                });
                // Derived names are computed anew on each call and are not stored.
                return result.ToArray();
            }
            set { this.setElementItemsElementNameField = value; }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("net")]
        public string Net {
            get {
                return this.netField;
            }
            set {
                this.netField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("polarity")]
        public polarityType Polarity {
            get {
                return this.polarityFieldField;
            }
            set {
                this.polarityFieldField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore takes precedence over the attribute, so this flag is never written itself. The
        /// serializer treats a property named after Polarity plus Specified as its switch: false
        /// omits polarity when writing, and reading a polarity sets the flag to true.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("polaritySpecified")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PolaritySpecified {
            get {
                return this.polarityFieldSpecifiedField;
            }
            set {
                this.polarityFieldSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("padUsage")]
        public padUsageType PadUsage {
            get {
                return this.padUsageFieldField;
            }
            set {
                this.padUsageFieldField = value;
            }
        }
        
        /// <summary>
        /// The same switch for PadUsage; leaving it false while setting PadUsage writes no padUsage
        /// attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("padUsageSpecified")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PadUsageSpecified {
            get {
                return this.padUsageFieldSpecifiedField;
            }
            set {
                this.padUsageFieldSpecifiedField = value;
            }
        }
        
        /// <summary>
        /// TestPoint is a bool, so unless TestPointSpecified is set to true, even a true value is
        /// not written.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("testPoint")]
        public bool TestPoint {
            get {
                return this.testPointField;
            }
            set {
                this.testPointField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("testPointSpecified")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TestPointSpecified
        {
            get
            {
                return this.testPointFieldSpecifiedField;
            }
            set
            {
                this.testPointFieldSpecifiedField = value;
            }
        }
        
        /// <summary>
        /// Geometry and ToolIdRef are strings with no Specified flag; null ones are simply left
        /// out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("geometry")]
        public string Geometry {
            get {
                return this.geometryField;
            }
            set {
                this.geometryField = value;
            }
        }
        
        /// <summary>
        /// Plate follows the same rule through PlateSpecified.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("plate")]
        public bool Plate {
            get {
                return this.plateField;
            }
            set {
                this.plateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("plateSpecified")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlateSpecified {
            get {
                return this.plateFieldSpecifiedField;
            }
            set {
                this.plateFieldSpecifiedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("toolIdRef")]
        public string ToolIdRef {
            get {
                return this.toolIdRefField;
            }
            set {
                this.toolIdRefField = value;
            }
        }
    }
}
