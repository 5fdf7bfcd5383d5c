/*
 * Defines the Features element, which places a single geometric feature with an optional transform
 * and locations, and HoleType, a plain attribute bag for a hole. Feature is written under one of
 * many element names chosen through ItemsElementName. That name is not stored; it is derived from
 * the runtime type of Feature each time the serializer asks, so assigning Feature an object of a
 * listed class is all it takes to pick the element name.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Features", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class FeaturesType {
        /// <summary>
        /// A single optional transform; a null value writes no Xform element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Xform")]
        public XformType Xform { get; set; }

        /// <summary>
        /// Each entry becomes its own Location element; a null list writes none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Location")]
        public List<LocationType> Location { get; set; }

        /// <summary>
        /// Only one object is held. XmlChoiceIdentifier makes the serializer ask ItemsElementName
        /// which of these element names to use. Every name listed here pairs with a class of the
        /// same name plus Type, and the derivation below depends on that pairing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Triangle", typeof(TriangleType))]
        [System.Xml.Serialization.XmlElementAttribute("UserPrimitiveRef", typeof(UserPrimitiveRefType))]
        [System.Xml.Serialization.XmlElementAttribute("RectRound", typeof(RectRoundType))]
        [System.Xml.Serialization.XmlElementAttribute("RectCham", typeof(RectChamType))]
        [System.Xml.Serialization.XmlElementAttribute("Polyline", typeof(PolylineType))]
        [System.Xml.Serialization.XmlElementAttribute("Octagon", typeof(OctagonType))]
        [System.Xml.Serialization.XmlElementAttribute("Oval", typeof(OvalType))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlElementAttribute("StandardPrimitiveRef", typeof(StandardPrimitiveRefType))]
        [System.Xml.Serialization.XmlElementAttribute("Butterfly", typeof(ButterflyType))]
        [System.Xml.Serialization.XmlElementAttribute("Circle", typeof(CircleType))]
        [System.Xml.Serialization.XmlElementAttribute("Contour", typeof(ContourType))]
        [System.Xml.Serialization.XmlElementAttribute("Diamond", typeof(DiamondType))]
        [System.Xml.Serialization.XmlElementAttribute("Donut", typeof(DonutType))]
        [System.Xml.Serialization.XmlElementAttribute("Ellipse", typeof(EllipseType))]
        [System.Xml.Serialization.XmlElementAttribute("Hexagon", typeof(HexagonType))]
        [System.Xml.Serialization.XmlElementAttribute("Moire", typeof(MoireType))]
        [System.Xml.Serialization.XmlElementAttribute("Outline", typeof(OutlineType))]
        [System.Xml.Serialization.XmlElementAttribute("RectCenter", typeof(RectCenterType))]
        [System.Xml.Serialization.XmlElementAttribute("RectCorner", typeof(RectCornerType))]
        [System.Xml.Serialization.XmlElementAttribute("Thermal", typeof(ThermalType))]
        [System.Xml.Serialization.XmlElementAttribute("Text", typeof(TextType))]
        [System.Xml.Serialization.XmlElementAttribute("UserSpecial", typeof(UserSpecialType))]
        [System.Xml.Serialization.XmlElementAttribute("Arc", typeof(ArcType))]
        [System.Xml.Serialization.XmlElementAttribute("Line", typeof(LineType))]
        public object Feature { get; set; }

        /// <summary>
        /// The setter discards its value, so a choice read from XML is not kept; the getter always
        /// reflects the current Feature.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        public FeatureItemChoiceType ItemsElementName
        {
            get
            {
                // TryParse overwrites this initial None on success and failure alike; a failed
                // parse yields the enum's zero value.
                FeatureItemChoiceType itemType = FeatureItemChoiceType.None;
                // Example: CircleType gives Circle, and UserPrimitiveRefType gives
                // UserPrimitiveRef. Replace removes every occurrence of Type, not only a trailing
                // one.
                var typeName = Feature.GetType().Name.Replace("Type", "");
                // The parse is case-sensitive, so the trimmed class name must match an enum member
                // exactly; a failed parse raises nothing.
                System.Enum.TryParse(typeName, false, out itemType);
                return itemType;
            }
            set { }
        }
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Hole", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class HoleType {
        
        /// <summary>
        /// Plain attribute storage with no checks. The doubles and platingStatus are value types
        /// with no Specified companions, so they are always written, as their zero value when never
        /// set.
        /// </summary>
        private string nameField;
        
        private double diameterField;
        
        private platingStatusType platingStatusField;
        
        private double plusTolField;
        
        private double minusTolField;
        
        private double xField;
        
        private double yField;
        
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
