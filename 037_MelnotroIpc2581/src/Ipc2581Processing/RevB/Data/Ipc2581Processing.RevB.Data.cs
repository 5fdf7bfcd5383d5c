/*
 * Describes the XML shape of an IPC-2581 document as plain classes that
 * System.Xml.Serialization.XmlSerializer reads and writes, with IPC2581Type as the root element.
 * The attributes on each property set its XML name and whether it is an XML attribute or a child
 * element. A property without one takes its own name as the element name, so renaming it changes
 * the file format. Properties typed object carry several XmlElementAttribute entries and hold
 * exactly one of the listed types: on read the element name picks the type, and on write the
 * runtime type picks the element name. Dictionary types keep entries keyed by id, and the Ref
 * types carry only an id string; nothing here resolves one to the other.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    using System.Xml.Serialization;
    
    /// <summary>
    /// Holds firmware entries. XmlElementAttribute with no XmlArray wrapper puts each EntryFirmware
    /// child directly under the dictionary element. Each child becomes one array item, in document
    /// order.
    /// </summary>
    public class DictionaryFirmwareType {
        
        [System.Xml.Serialization.XmlElementAttribute("EntryFirmware")]
        public EntryFirmwareType[] EntryFirmwares {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Holds font entries under a single units attribute. Units is an enum value type with no
    /// DefaultValue, so it is always written, and it reads as the enum value 0 when the attribute
    /// is absent.
    /// </summary>
    public class DictionaryFontType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("units")]
        public UnitsType Units {
            get;
            set;
        }
        
        /// <summary>
        /// Nothing here initializes this array, so an instance built in code holds null until one
        /// is assigned.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("EntryFont")]
        public EntryFontType[] EntryFonts {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Holds line descriptions, each of which pairs an id with a LineDesc. Units follows the same
    /// always-written rule as in DictionaryFontType.
    /// </summary>
    public class DictionaryLineDescType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("units")]
        public UnitsType Units {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("EntryLineDesc")]
        public EntryLineDescType[] EntryLineDescs {
            get;
            set;
        }
    }

    /// <summary>
    /// Holds the standard primitive entries.
    /// </summary>
    public class DictionaryStandardType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("units")]
        public UnitsType Units {
            get;
            set;
        }
        
        /// <summary>
        /// This dictionary alone uses a List rather than an array, so entries can be added in
        /// place. An instance built in code still starts with null here and needs a list assigned
        /// before Add is called.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("EntryStandard")]
        public System.Collections.Generic.List<EntryStandardType> EntryStandards {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Holds user-defined primitive entries, each holding one of the shapes EntryUserType allows.
    /// </summary>
    public class DictionaryUserType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("units")]
        public UnitsType Units {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("EntryUser")]
        public EntryUserType[] EntryUsers {
            get;
            set;
        }
    }

    /// <summary>
    /// Pairs a dielectric category with any number of Property children.
    /// </summary>
    public class DielectricType {
        
        /// <summary>
        /// This private field behaves exactly like an auto-property's backing store. XmlSerializer
        /// sees only the public Property member, so the field's name has no effect on the XML.
        /// </summary>
        private PropertyType[] itemsField;

        [System.Xml.Serialization.XmlElementAttribute("Property")]
        public PropertyType[] Property {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public DielectricListType Type {
            get;
            set;
        }

        /// <summary>
        /// A null Comment is left out of the output rather than written as an empty attribute.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("comment")]
        public string Comment {
            get;
            set;
        }
    }

    /// <summary>
    /// A donut primitive sized by two diameters. Both are double value types, so both are always
    /// written, and each reads as 0 when its attribute is missing.
    /// </summary>
    public class DonutType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("shape")]
        public DonutShapeType Shape {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("outerDiameter")]
        public double OuterDiameter {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("innerDiameter")]
        public double InnerDiameter {
            get;
            set;
        }

        /// <summary>
        /// With no attribute, the element name is the property name, Xform. A null value leaves the
        /// element out on write.
        /// </summary>
        public XformType Xform {
            get;
            set;
        }
        
        /// <summary>
        /// Holds either an inline LineDesc or a LineDescRef naming one by id. Assigning an object
        /// of any other type makes serialization throw InvalidOperationException.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LineDesc", typeof(LineDescType))]
        [System.Xml.Serialization.XmlElementAttribute("LineDescRef", typeof(LineDescRefType))]
        public object LineDescGroup {
            get;
            set;
        }
        
        /// <summary>
        /// Works the same way as LineDescGroup: an inline FillDesc or a FillDescRef by id, and no
        /// other type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FillDescRef", typeof(FillDescRefType))]
        [System.Xml.Serialization.XmlElementAttribute("FillDesc", typeof(FillDescType))]
        public object FillDescGroup {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Ties a name to its CAD header and CAD data. Both are child elements named after their
    /// properties.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{Name}")]
    public class EcadType {
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
        }

        public CadHeaderType CadHeader {
            get;
            set;
        }

        public CadDataType CadData {
            get;
            set;
        }
    }
    
    /// <summary>
    /// An ellipse primitive given by width and height. Its optional Xform and its line and fill
    /// choices follow the same rules as in DonutType.
    /// </summary>
    public class EllipseType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("width")]
        public double Width {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("height")]
        public double Height {
            get;
            set;
        }

        public XformType Xform {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LineDesc", typeof(LineDescType))]
        [System.Xml.Serialization.XmlElementAttribute("LineDescRef", typeof(LineDescRefType))]
        public object LineDescGroup {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FillDescRef", typeof(FillDescRefType))]
        [System.Xml.Serialization.XmlElementAttribute("FillDesc", typeof(FillDescType))]
        public object FillDescGroup { get; set; }
    }
    
    /// <summary>
    /// Holds the name, code and contact attributes of an enterprise. Every string attribute is
    /// optional in the output, because a null value is simply not written.
    /// </summary>
    public class EnterpriseType {
        
        /// <summary>
        /// Seeds Country and CodeType with the same values their DefaultValueAttribute entries
        /// declare. XmlSerializer skips writing an attribute whose value equals its DefaultValue,
        /// and it leaves a property untouched when that attribute is absent on read. For example,
        /// Country = Us is written as nothing, and it reads back as Us only because this
        /// constructor set Us first.
        /// </summary>
        public EnterpriseType() {
            this.Country = IsoCodeType.Us;
            this.CodeType = EnterpriseCodeType.Duns;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        public string Id {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("code")]
        public string Code {
            get;
            set;
        }

        /// <summary>
        /// If this default and the constructor's value ever differ, an omitted codeType reads back
        /// as the constructor's value rather than the one written out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("codeType")]
        [System.ComponentModel.DefaultValueAttribute(EnterpriseCodeType.Duns)]
        public EnterpriseCodeType CodeType {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("address1")]
        public string Address1 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("address2")]
        public string Address2 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("city")]
        public string City {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("stateProvince")]
        public string StateProvince {
            get;
            set;
        }

        /// <summary>
        /// Same pairing as CodeType: this DefaultValue must match the value set in the constructor
        /// for an omitted country to round-trip.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("country")]
        [System.ComponentModel.DefaultValueAttribute(IsoCodeType.Us)]
        public IsoCodeType Country {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("postalCode")]
        public string PostalCode {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("phone")]
        public string Phone {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("fax")]
        public string Fax {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("email")]
        public string Email {
            get;
            set;
        }
        
        /// <summary>
        /// DataType anyURI marks the value as xs:anyURI in the schema, but in memory it is still a
        /// plain string.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("url", DataType="anyURI")]
        public string Url {
            get;
            set;
        }
    }

    /// <summary>
    /// Binds an id to a cached firmware body. The debugger shows the id.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{Id}")]
    public class EntryFirmwareType {
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        public string Id {
            get;
            set;
        }
        
        public CachedFirmwareType CachedFirmware {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Binds an id to one inline line description.
    /// </summary>
    public class EntryLineDescType {

        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        public string Id {
            get;
            set;
        }

        public LineDescType LineDesc {
            get;
            set;
        }
    }

    /// <summary>
    /// One standard dictionary entry, holding an id and exactly one primitive shape.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{Id}")]
    public class EntryStandardType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        public string Id {
            get;
            set;
        }
        
        /// <summary>
        /// Only the sixteen shape types listed here are accepted. Because the property is a single
        /// object, an entry carries one shape, never a list.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("RectCenter", typeof(RectCenterType))]
        [System.Xml.Serialization.XmlElementAttribute("Oval", typeof(OvalType))]
        [System.Xml.Serialization.XmlElementAttribute("RectCham", typeof(RectChamType))]
        [System.Xml.Serialization.XmlElementAttribute("RectCorner", typeof(RectCornerType))]
        [System.Xml.Serialization.XmlElementAttribute("RectRound", typeof(RectRoundType))]
        [System.Xml.Serialization.XmlElementAttribute("Thermal", typeof(ThermalType))]
        [System.Xml.Serialization.XmlElementAttribute("Triangle", typeof(TriangleType))]
        [System.Xml.Serialization.XmlElementAttribute("Butterfly", typeof(ButterflyType))]
        [System.Xml.Serialization.XmlElementAttribute("Circle", typeof(CircleType))]
        [System.Xml.Serialization.XmlElementAttribute("Contour", typeof(ContourType))]
        [System.Xml.Serialization.XmlElementAttribute("Diamond", typeof(DiamondType))]
        [System.Xml.Serialization.XmlElementAttribute("Donut", typeof(DonutType))]
        [System.Xml.Serialization.XmlElementAttribute("Ellipse", typeof(EllipseType))]
        [System.Xml.Serialization.XmlElementAttribute("Hexagon", typeof(HexagonType))]
        [System.Xml.Serialization.XmlElementAttribute("Moire", typeof(MoireType))]
        [System.Xml.Serialization.XmlElementAttribute("Octagon", typeof(OctagonType))]
        public object StandardPrimitive {
            get;
            set;
        }
    }
    
    /// <summary>
    /// One user dictionary entry, holding an id and exactly one primitive.
    /// </summary>
    public class EntryUserType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        public string Id {
            get;
            set;
        }
        
        /// <summary>
        /// Accepts the six listed primitive types. The element name written out follows the runtime
        /// type of the object assigned.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Arc", typeof(ArcType))]
        [System.Xml.Serialization.XmlElementAttribute("Line", typeof(LineType))]
        [System.Xml.Serialization.XmlElementAttribute("UserSpecial", typeof(UserSpecialType))]
        [System.Xml.Serialization.XmlElementAttribute("Outline", typeof(OutlineType))]
        [System.Xml.Serialization.XmlElementAttribute("Polyline", typeof(PolylineType))]
        [System.Xml.Serialization.XmlElementAttribute("Text", typeof(TextType))]
        public object UserPrimitive {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Holds three optional string attributes that describe an enumerated characteristic. A null
    /// value omits the attribute.
    /// </summary>
    public class EnumeratedType {
        [System.Xml.Serialization.XmlAttributeAttribute("definitionSource")]
        public string DefinitionSource {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("enumeratedCharacteristicName")]
        public string EnumeratedCharacteristicName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("enumeratedCharacteristicValue")]
        public string EnumeratedCharacteristicValue {
            get;
            set;
        }
    }

    /// <summary>
    /// Groups Location children under one layer name.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{LayerRef}")]
    public class FeatureDescriptionType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("layerRef")]
        public string LayerRef {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Location")]
        public LocationType[] Locations {
            get;
            set;
        }
    }
    
    /// <summary>
    /// A set of placed features: an optional transform, the locations, and one feature shape or
    /// primitive reference.
    /// </summary>
    public class FeaturesType {
        [System.Xml.Serialization.XmlElementAttribute("Xform")]
        public XformType Xform {
            get;
            set;
        }
        
        /// <summary>
        /// Repeated Location elements appear flat and fill this list in document order.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Location")]
        public System.Collections.Generic.List<LocationType> Locations {
            get;
            set;
        }
        
        /// <summary>
        /// Accepts 24 element names, covering both references to dictionary entries and inline
        /// shapes. The order of the attribute entries has no effect on matching.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("UserPrimitiveRef", typeof(UserPrimitiveRefType))]
        [System.Xml.Serialization.XmlElementAttribute("StandardPrimitiveRef", typeof(StandardPrimitiveRefType))]
        [System.Xml.Serialization.XmlElementAttribute("Arc", typeof(ArcType))]
        [System.Xml.Serialization.XmlElementAttribute("Line", typeof(LineType))]
        [System.Xml.Serialization.XmlElementAttribute("Triangle", typeof(TriangleType))]
        [System.Xml.Serialization.XmlElementAttribute("Donut", typeof(DonutType))]
        [System.Xml.Serialization.XmlElementAttribute("Outline", typeof(OutlineType))]
        [System.Xml.Serialization.XmlElementAttribute("Polyline", typeof(PolylineType))]
        [System.Xml.Serialization.XmlElementAttribute("Text", typeof(TextType))]
        [System.Xml.Serialization.XmlElementAttribute("UserSpecial", typeof(UserSpecialType))]
        [System.Xml.Serialization.XmlElementAttribute("Butterfly", typeof(ButterflyType))]
        [System.Xml.Serialization.XmlElementAttribute("Circle", typeof(CircleType))]
        [System.Xml.Serialization.XmlElementAttribute("Contour", typeof(ContourType))]
        [System.Xml.Serialization.XmlElementAttribute("Diamond", typeof(DiamondType))]
        [System.Xml.Serialization.XmlElementAttribute("Oval", typeof(OvalType))]
        [System.Xml.Serialization.XmlElementAttribute("Thermal", typeof(ThermalType))]
        [System.Xml.Serialization.XmlElementAttribute("Hexagon", typeof(HexagonType))]
        [System.Xml.Serialization.XmlElementAttribute("Moire", typeof(MoireType))]
        [System.Xml.Serialization.XmlElementAttribute("Octagon", typeof(OctagonType))]
        [System.Xml.Serialization.XmlElementAttribute("Ellipse", typeof(EllipseType))]
        [System.Xml.Serialization.XmlElementAttribute("RectCenter", typeof(RectCenterType))]
        [System.Xml.Serialization.XmlElementAttribute("RectCham", typeof(RectChamType))]
        [System.Xml.Serialization.XmlElementAttribute("RectCorner", typeof(RectCornerType))]
        [System.Xml.Serialization.XmlElementAttribute("RectRound", typeof(RectRoundType))]
        public object Feature {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Records a revision id, label and comment, with an optional SoftwarePackage child named after
    /// its property.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{Label}")]
    public class FileRevisionType {
        public SoftwarePackageType SoftwarePackage
        {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("fileRevisionId")]
        public string FileRevisionId {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("comment")]
        public string Comment {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("label")]
        public string Label {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Points to a fill description by id string only.
    /// </summary>
    public class FillDescRefType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        public string Id {
            get;
            set;
        }
    }
    
    /// <summary>
    /// A fill style. The debugger shows its fill property and line width.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{FillProperty} {LineWidth}")]
    public class FillDescType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("fillProperty")]
        public FillPropertyType FillProperty {
            get;
            set;
        }
        
        /// <summary>
        /// LineWidth, Pitch1 and Pitch2 are doubles while Angle1 and Angle2 are decimals.
        /// Arithmetic that mixes them needs an explicit conversion. All five are value types, so
        /// each is always written and reads as 0 when absent.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("lineWidth")]
        public double LineWidth {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("pitch1")]
        public double Pitch1 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("pitch2")]
        public double Pitch2 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("angle1")]
        public decimal Angle1 {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("angle2")]
        public decimal Angle2 {
            get;
            set;
        }
        
        /// <summary>
        /// Either an inline Color or a ColorRef by id.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Color", typeof(ColorType))]
        [System.Xml.Serialization.XmlElementAttribute("ColorRef", typeof(ColorRefType))]
        public object ColorGroup {
            get;
            set;
        }
    }

    /// <summary>
    /// Points to firmware by id string only.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{Id}")]
    public class FirmwareRefType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        public string Id {
            get;
            set;
        }
    }

    /// <summary>
    /// Describes a firmware program by name and version, with an optional File child.
    /// </summary>
    public class FirmwareType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("progName")]
        public string ProgName {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("progVersion")]
        public string ProgVersion {
            get;
            set;
        }
        
        public FileType File {
            get;
            set;
        }
        
        /// <summary>
        /// Holds either a FirmwareRef by id or a CachedFirmware copy, never both, since the
        /// property holds a single object.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("FirmwareRef", typeof(FirmwareRefType))]
        [System.Xml.Serialization.XmlElementAttribute("CachedFirmware", typeof(CachedFirmwareType))]
        public object FirmwareGroup {
            get;
            set;
        }
    }
    
    /// <summary>
    /// An embedded font: a name, one line description shared by the font, and its glyphs.
    /// </summary>
    public class FontDefEmbeddedType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LineDesc", typeof(LineDescType))]
        [System.Xml.Serialization.XmlElementAttribute("LineDescRef", typeof(LineDescRefType))]
        public object LineDescGroup {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Glyph")]
        public GlyphType[] Glyphs {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Points to a font by id string only.
    /// </summary>
    public class FontRefType {
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        public string Id {
            get;
            set;
        }
    }
    
    [System.Diagnostics.DebuggerDisplay("Mode")]
    public class FunctionModeType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("mode")]
        public ModeType Mode { get; set; }
        
        /// <summary>
        /// Level is an int value type, so it is always written and reads as 0 when absent.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("level")]
        public int Level { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("comment")]
        public string Comment { get; set; }
    }
    
    /// <summary>
    /// Pairs a general category with Property children. The private field is invisible to
    /// XmlSerializer, as in DielectricType.
    /// </summary>
    public class GeneralType {
        
        private PropertyType[] itemsField;

        [System.Xml.Serialization.XmlElementAttribute("Property")]
        public PropertyType[] Property {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public GeneralListType Type {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("comment")]
        public string Comment {
            get;
            set;
        }
    }

    /// <summary>
    /// Adds no members, so an instance carries exactly the data of FiducialType and differs from
    /// the other fiducial kinds only by its runtime type.
    /// </summary>
    public class GlobalFiducialType : FiducialType {
    }
    
    /// <summary>
    /// One glyph of an embedded font: a character code, a bounding box, and its drawing strokes.
    /// </summary>
    public class GlyphType {
        
        /// <summary>
        /// hexBinary makes the attribute text hexadecimal, two characters per byte. For example,
        /// bytes {0x41, 0x42} round-trip as 4142, rather than the base64 text a byte array gets by
        /// default.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("charCode", DataType="hexBinary")]
        public byte[] CharCode {
            get;
            set;
        }
        
        /// <summary>
        /// The four coordinates give the lower-left and upper-right corners of the glyph's box.
        /// Each is always written and reads as 0 when missing.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("lowerLeftX")]
        public double LowerLeftX {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("lowerLeftY")]
        public double LowerLeftY {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("upperRightX")]
        public double UpperRightX {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("upperRightY")]
        public double UpperRightY {
            get;
            set;
        }
        
        /// <summary>
        /// Children of the four listed kinds, in any mix, collect into this one array in document
        /// order. On write, each item's element name follows its runtime type.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Polyline", typeof(PolylineType))]
        [System.Xml.Serialization.XmlElementAttribute("Arc", typeof(ArcType))]
        [System.Xml.Serialization.XmlElementAttribute("Line", typeof(LineType))]
        [System.Xml.Serialization.XmlElementAttribute("Outline", typeof(OutlineType))]
        public object[] Simple {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Adds no members, so it differs from FiducialType only by its runtime type.
    /// </summary>
    public class GoodPanelMarkType : FiducialType {
    }
    
    /// <summary>
    /// A hexagon primitive sized by one length, with the same optional transform and line and fill
    /// choices as the other shapes.
    /// </summary>
    public class HexagonType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("length")]
        public double Length {
            get;
            set;
        }

        public XformType Xform {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LineDesc", typeof(LineDescType))]
        [System.Xml.Serialization.XmlElementAttribute("LineDescRef", typeof(LineDescRefType))]
        public object LineDescGroup {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("FillDescRef", typeof(FillDescRefType))]
        [System.Xml.Serialization.XmlElementAttribute("FillDesc", typeof(FillDescType))]
        public object FillDescGroup {
            get;
            set;
        }
    }

    /// <summary>
    /// A history record holding its number, its file revision, any change records, and creation and
    /// change timestamps. The debugger shows the number.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{Number}")]
    public class HistoryRecordType {
        
        public FileRevisionType FileRevision {
            get;
            set;
        }
        
        /// <summary>
        /// Repeated ChangeRec elements appear flat, one array item each.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ChangeRec")]
        public ChangeRecType[] ChangeRec {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("number")]
        public string Number {
            get;
            set;
        }
        
        /// <summary>
        /// DateTime is a value type, so Origination and LastChange are always written, and either
        /// one reads as DateTime.MinValue when its attribute is missing.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("origination")]
        public System.DateTime Origination {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("software")]
        public string Software {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("lastChange")]
        public System.DateTime LastChange {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("externalConfigurationEntryPoint", DataType="anyURI")]
        public string ExternalConfigurationEntryPoint {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Classifies an impedance by type, transmission and structure, with Property children. All
    /// three enum attributes are always written.
    /// </summary>
    public class ImpedanceType {
        
        private PropertyType[] itemsField;

        [System.Xml.Serialization.XmlElementAttribute("Property")]
        public PropertyType[] Property {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public ImpedanceListType Type {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("transmission")]
        public TransmissionListType Transmission {
            get;
            set;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("structure")]
        public StructureListType Structure { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("comment")]
        public string Comment {
            get;
            set;
        }
    }
    
    /// <summary>
    /// The root type. XmlRoot fixes the element name IPC-2581 and its namespace, and XmlSerializer
    /// throws InvalidOperationException when reading a document whose root differs in either one.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute("IPC-2581")]
    [System.Xml.Serialization.XmlRootAttribute("IPC-2581", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class IPC2581Type {
        /// <summary>
        /// A null Revision leaves the revision attribute off the root element.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("revision")]
        public string Revision {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Content")]
        public ContentType Content {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("LogisticHeader")]
        public LogisticHeaderType LogisticHeader {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("HistoryRecord")]
        public HistoryRecordType HistoryRecord {
            get;
            set;
        }
        
        /// <summary>
        /// Repeated Bom elements fill this list in order. Every other child of the root is a single
        /// element, so only the last of a repeated one is kept.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Bom")]
        public System.Collections.Generic.List<BomType> Boms {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Ecad")]
        public EcadType Ecad {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Avl")]
        public AvlType Avl {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Holds the pads and targets of a land pattern, each as flat repeated children.
    /// </summary>
    public class LandPatternType {
        
        [System.Xml.Serialization.XmlElementAttribute("Pad")]
        public PadType[] Pad {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Target")]
        public TargetType[] Target {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Groups Set children under one layer name.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{LayerRef}")]
    public class LayerFeatureType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("layerRef")]
        public string LayerRef {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Set")]
        public System.Collections.Generic.List<SetType> Sets {
            get;
            set;
        }
    }
    
    /// <summary>
    /// One pad on a named layer, with an optional transform and location, one feature, and an
    /// optional pin reference.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{LayerRef}")]
    public class LayerPadType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("layerRef")]
        public string LayerRef {
            get;
            set;
        }

        public XformType Xform {
            get;
            set;
        }

        public LocationType Location {
            get;
            set;
        }
        
        /// <summary>
        /// Accepts the same 24 element names as FeaturesType.Feature, listed in a different order,
        /// which does not affect matching.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Thermal", typeof(ThermalType))]
        [System.Xml.Serialization.XmlElementAttribute("Oval", typeof(OvalType))]
        [System.Xml.Serialization.XmlElementAttribute("RectCenter", typeof(RectCenterType))]
        [System.Xml.Serialization.XmlElementAttribute("StandardPrimitiveRef", typeof(StandardPrimitiveRefType))]
        [System.Xml.Serialization.XmlElementAttribute("Octagon", typeof(OctagonType))]
        [System.Xml.Serialization.XmlElementAttribute("RectCham", typeof(RectChamType))]
        [System.Xml.Serialization.XmlElementAttribute("RectCorner", typeof(RectCornerType))]
        [System.Xml.Serialization.XmlElementAttribute("RectRound", typeof(RectRoundType))]
        [System.Xml.Serialization.XmlElementAttribute("Circle", typeof(CircleType))]
        [System.Xml.Serialization.XmlElementAttribute("Triangle", typeof(TriangleType))]
        [System.Xml.Serialization.XmlElementAttribute("UserPrimitiveRef", typeof(UserPrimitiveRefType))]
        [System.Xml.Serialization.XmlElementAttribute("Text", typeof(TextType))]
        [System.Xml.Serialization.XmlElementAttribute("UserSpecial", typeof(UserSpecialType))]
        [System.Xml.Serialization.XmlElementAttribute("Arc", typeof(ArcType))]
        [System.Xml.Serialization.XmlElementAttribute("Line", typeof(LineType))]
        [System.Xml.Serialization.XmlElementAttribute("Outline", typeof(OutlineType))]
        [System.Xml.Serialization.XmlElementAttribute("Polyline", typeof(PolylineType))]
        [System.Xml.Serialization.XmlElementAttribute("Butterfly", typeof(ButterflyType))]
        [System.Xml.Serialization.XmlElementAttribute("Contour", typeof(ContourType))]
        [System.Xml.Serialization.XmlElementAttribute("Diamond", typeof(DiamondType))]
        [System.Xml.Serialization.XmlElementAttribute("Donut", typeof(DonutType))]
        [System.Xml.Serialization.XmlElementAttribute("Ellipse", typeof(EllipseType))]
        [System.Xml.Serialization.XmlElementAttribute("Hexagon", typeof(HexagonType))]
        [System.Xml.Serialization.XmlElementAttribute("Moire", typeof(MoireType))]
        public object Feature {
            get;
            set;
        }

        [System.Xml.Serialization.XmlElementAttribute("PinRef")]
        public PinRefType PinRef {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Names a layer by string only.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{Name}")]
    public class LayerRefType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
        }
    }
    
    /// <summary>
    /// A layer's name, function, side, polarity, spec references and span.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{Name}")]
    public class LayerType {
        
        /// <summary>
        /// Polarity starts as Positive. Because this property has no DefaultValue, Positive is
        /// still written out, and an absent polarity attribute reads back as Positive rather than
        /// the enum value 0.
        /// </summary>
        public LayerType() {
            this.Polarity = PolarityType.Positive;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("layerFunction")]
        public LayerFunctionType LayerFunction {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("side")]
        public SideType Side {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("polarity")]
        public PolarityType Polarity {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SpecRef")]
        public SpecRefType[] SpecRefs {
            get;
            set;
        }

        /// <summary>
        /// The element is named SpanType, not Span, so renaming the property does not change the
        /// XML here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("SpanType")]
        public SpanType Span {
            get;
            set;
        }
    }

    /// <summary>
    /// XmlTypeAttribute renames only the XML type, to LineDescRef. Where this type appears as an
    /// element, the name comes from the XmlElementAttribute on the property holding it.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("LineDescRef")]
    public class LineDescRefType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        public string Id {
            get;
            set;
        }
    }
    
    /// <summary>
    /// A line style made of an end style, a width and a line property. All three are value types,
    /// so all three are always written.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute("LineDesc")]
    public class LineDescType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("lineEnd")]
        public LineEndType LineEnd {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("lineWidth")]
        public double LineWidth {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("lineProperty")]
        public LinePropertyType LineProperty {
            get;
            set;
        }
    }

    /// <summary>
    /// A straight segment from start to end point. Each coordinate reads as 0 when its attribute is
    /// absent.
    /// </summary>
    public class LineType {
        
        [System.Xml.Serialization.XmlAttributeAttribute("startX")]
        public double StartX {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("startY")]
        public double StartY {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("endX")]
        public double EndX {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("endY")]
        public double EndY {
            get;
            set;
        }
        
        /// <summary>
        /// Either an inline LineDesc or a LineDescRef by id. No other type serializes.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LineDesc", typeof(LineDescType))]
        [System.Xml.Serialization.XmlElementAttribute("LineDescRef", typeof(LineDescRefType))]
        public object LineDescGroup {
            get;
            set;
        }
    }
    
    /// <summary>
    /// Adds no members, so it differs from FiducialType only by its runtime type.
    /// </summary>
    public class LocalFiducialType : FiducialType {
    }
}
