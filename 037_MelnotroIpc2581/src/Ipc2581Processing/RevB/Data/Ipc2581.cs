/*
 * Maps the elements and attributes of an IPC-2581 Rev B document to plain classes for
 * XmlSerializer, which does all the reading and writing. Each property carries an attribute naming
 * its XML attribute or element; a property without one maps to a child element named after the
 * property. The classes nest by reference: a StepType holds routes, packages and layer features; a
 * SpecType holds specification entries that carry PropertyType lists; and the shape classes share
 * the same Xform, line and fill members. The only behaviour is in two constructors, which preset
 * values so that they agree with the declared serializer defaults.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Collections.Generic;

    /// <summary>
    /// Holds one property value with its tolerances and units, and the debugger shows its Text
    /// attribute. TechnologyType, TemperatureType and ToolType below each hold a flattened array of
    /// these.
    /// </summary>
    [DebuggerDisplay("{Text}")]
    public class PropertyType
    {

        /// <summary>
        /// DefaultValue tells XmlSerializer which value counts as the default when it decides
        /// whether to write the attribute. No constructor here assigns these values, so a new
        /// instance starts with the CLR defaults.
        /// </summary>
        [XmlAttributeAttribute("value")]
		[System.ComponentModel.DefaultValueAttribute(0)]
        public double Value { get; set; }

        [XmlAttributeAttribute("text")]
        public string Text { get; set; }

        /// <summary>
        /// Mm is the declared default for both Unit and RefUnit, so writing an instance whose unit
        /// is Mm leaves the unit attribute out.
        /// </summary>
        [XmlAttributeAttribute("unit")]
		[System.ComponentModel.DefaultValueAttribute(PropertyUnitType.Mm)]
    	public PropertyUnitType Unit { get; set; }

        [XmlAttributeAttribute("tolPlus")]
		[System.ComponentModel.DefaultValueAttribute(0)]
        public double TolPlus { get; set; }

        [XmlAttributeAttribute("tolMinus")]
		[System.ComponentModel.DefaultValueAttribute(0)]
        public double TolMinus { get; set; }

        [XmlAttributeAttribute("tolPercent")]
		[System.ComponentModel.DefaultValueAttribute(false)]
        public bool TolPercent { get; set; }

        [XmlAttributeAttribute("refUnit")]
		[System.ComponentModel.DefaultValueAttribute(PropertyUnitType.Mm)]
        public PropertyUnitType RefUnit { get; set; }

        [XmlAttributeAttribute("refValue")]
		[System.ComponentModel.DefaultValueAttribute(0)]
        public double RefValue { get; set; }

        [XmlAttributeAttribute("refText")]
        public string RefText { get; set; }

        /// <summary>
        /// This is a plain string, and nothing in these classes resolves it to a layer or group
        /// object, so any lookup has to match by name.
        /// </summary>
        [XmlAttributeAttribute("layerOrGroupRef")]
        public string LayerOrGroupRef { get; set; }

        [XmlAttributeAttribute("comment")]
        public string Comment { get; set; }
    }

    /// <summary>
    /// Holds only attributes. Its doubles have no DefaultValue, so each one is written even when it
    /// is zero, and its null strings are left out on write.
    /// </summary>
    public class RangedType
    {

        [XmlAttributeAttribute("definitionSource")]
        public string DefinitionSource { get; set; }

        [XmlAttributeAttribute("rangedCharacteristicName")]
        public string RangedCharacteristicName { get; set; }

        [XmlAttributeAttribute("rangedCharacteristicLowerValue")]
        public double RangedCharacteristicLowerValue { get; set; }

        [XmlAttributeAttribute("rangedCharacteristicUpperValue")]
        public double RangedCharacteristicUpperValue { get; set; }

        [XmlAttributeAttribute("engineeringUnitOfMeasure")]
        public string EngineeringUnitOfMeasure { get; set; }

        [XmlAttributeAttribute("engineeringNegativeTolerance")]
        public double EngineeringNegativeTolerance { get; set; }

        [XmlAttributeAttribute("engineeringPositiveTolerance")]
        public double EngineeringPositiveTolerance { get; set; }
    }

    /// <summary>
    /// Shares a layout with the other shape classes: dimension attributes, an optional Xform child,
    /// and two single-choice slots for line and fill descriptions.
    /// </summary>
    public class RectCenterType
    {

        [XmlAttributeAttribute("width")]
        public double Width { get; set; }

        [XmlAttributeAttribute("height")]
        public double Height { get; set; }

        /// <summary>
        /// Has no XmlElement attribute, so it maps to a child element named Xform. When it is null,
        /// no element is written.
        /// </summary>
        public XformType Xform { get; set; }

        /// <summary>
        /// Two XmlElement attributes on one object property make a choice. On reading, the element
        /// name (LineDesc or LineDescRef) decides which class is created; on writing, the runtime
        /// type decides the element name. The slot holds one of the two at most, and assigning any
        /// other type makes serialization throw.
        /// </summary>
        [XmlElementAttribute("LineDesc", typeof(LineDescType))]
        [XmlElementAttribute("LineDescRef", typeof(LineDescRefType))]
        public object LineDescGroup { get; set; }

        /// <summary>
        /// Uses the same choice pattern as the line slot, between the FillDesc and FillDescRef
        /// elements.
        /// </summary>
        [XmlElementAttribute("FillDesc", typeof(FillDescType))]
        [XmlElementAttribute("FillDescRef", typeof(FillDescRefType))]
        public object FillDescGroup { get; set; }
    }

    /// <summary>
    /// Its four corner flags are plain bools without DefaultValue, so all four are always written,
    /// each as true or false.
    /// </summary>
    public class RectChamType
    {

        [XmlAttributeAttribute("width")]
        public double Width { get; set; }

        [XmlAttributeAttribute("height")]
        public double Height { get; set; }

        [XmlAttributeAttribute("chamfer")]
        public double Chamfer { get; set; }

        [XmlAttributeAttribute("upperRight")]
        public bool UpperRight { get; set; }

        [XmlAttributeAttribute("upperLeft")]
        public bool UpperLeft { get; set; }

        [XmlAttributeAttribute("lowerLeft")]
        public bool LowerLeft { get; set; }

        [XmlAttributeAttribute("lowerRight")]
        public bool LowerRight { get; set; }

        public XformType Xform { get; set; }

        [XmlElementAttribute("LineDesc", typeof(LineDescType))]
        [XmlElementAttribute("LineDescRef", typeof(LineDescRefType))]
        public object LineDescGroup { get; set; }

        [XmlElementAttribute("FillDesc", typeof(FillDescType))]
        [XmlElementAttribute("FillDescRef", typeof(FillDescRefType))]
        public object FillDescGroup { get; set; }
    }

    /// <summary>
    /// Is given by two corner coordinates instead of width and height, and nothing here checks how
    /// the upper-right values compare with the lower-left ones.
    /// </summary>
    public class RectCornerType
    {

        [XmlAttributeAttribute("lowerLeftX")]
        public double LowerLeftX { get; set; }

        [XmlAttributeAttribute("lowerLeftY")]
        public double LowerLeftY { get; set; }

        [XmlAttributeAttribute("upperRightX")]
        public double UpperRightX { get; set; }

        [XmlAttributeAttribute("upperRightY")]
        public double UpperRightY { get; set; }

        public XformType Xform { get; set; }

        [XmlElementAttribute("LineDesc", typeof(LineDescType))]
        [XmlElementAttribute("LineDescRef", typeof(LineDescRefType))]
        public object LineDescGroup { get; set; }

        /// <summary>
        /// Lists its XmlElement attributes in a different order from RectCenterType, which has no
        /// effect: the element name alone selects the type.
        /// </summary>
        [XmlElementAttribute("FillDescRef", typeof(FillDescRefType))]
        [XmlElementAttribute("FillDesc", typeof(FillDescType))]
        public object FillDescGroup { get; set; }
    }

    /// <summary>
    /// Has the same corner flags as RectChamType, with a radius attribute in place of chamfer.
    /// </summary>
    public class RectRoundType
    {

        [XmlAttributeAttribute("width")]
        public double Width { get; set; }

        [XmlAttributeAttribute("height")]
        public double Height { get; set; }

        [XmlAttributeAttribute("radius")]
        public double Radius { get; set; }

        [XmlAttributeAttribute("upperRight")]
        public bool UpperRight { get; set; }

        [XmlAttributeAttribute("upperLeft")]
        public bool UpperLeft { get; set; }

        [XmlAttributeAttribute("lowerLeft")]
        public bool LowerLeft { get; set; }

        [XmlAttributeAttribute("lowerRight")]
        public bool LowerRight { get; set; }

        public XformType Xform { get; set; }

        [XmlElementAttribute("LineDescRef", typeof(LineDescRefType))]
        [XmlElementAttribute("LineDesc", typeof(LineDescType))]
        public object LineDescGroup { get; set; }

        [XmlElementAttribute("FillDescRef", typeof(FillDescRefType))]
        [XmlElementAttribute("FillDesc", typeof(FillDescType))]
        public object FillDescGroup { get; set; }
    }

    [DebuggerDisplay("{Name}")]
    public class RefDesType
    {
		/// <summary>
		/// Sets Populate to true so that it agrees with DefaultValue(true). On write, XmlSerializer
		/// leaves populate out when it is true; on read, an absent attribute leaves the
		/// constructor's value in place. Without this line, an element with no populate attribute
		/// would read back as false, and writing it again would emit populate="false".
		/// </summary>
		public RefDesType()
		{
			Populate = true;
		}
        [XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [XmlAttributeAttribute("packageRef")]
        public string PackageRef { get; set; }

        [XmlAttributeAttribute("populate")]
		[System.ComponentModel.DefaultValueAttribute(true)]
        public bool Populate { get; set; }

        [XmlAttributeAttribute("layerRef")]
        public string LayerRef { get; set; }

        /// <summary>
        /// An XmlElement attribute on a list flattens it: each Tuning child becomes one item, with
        /// no wrapping element, and the same holds for Firmware below.
        /// </summary>
        [XmlElementAttribute("Tuning")]
        public List<TuningType> Tunings { get; set; }
        
        [XmlElementAttribute("Firmware")]
        public List<FirmwareType> Firmwares { get; set; }
    }

    /// <summary>
    /// Groups layer features under one net name, and the debugger shows that net.
    /// </summary>
    [DebuggerDisplay("{Net}")]
    public class RouteType
    {

        [XmlAttributeAttribute("net")]
        public string Net { get; set; }

        /// <summary>
        /// After reading, this array stays null when no LayerFeature children appear, so check it
        /// before iterating.
        /// </summary>
        [XmlElementAttribute("LayerFeature")]
        public LayerFeatureType[] LayerFeature { get; set; }
    }

    /// <summary>
    /// Holds a mixed set of items, such as pads, holes, fiducials and features, that share one net,
    /// polarity and usage.
    /// </summary>
    public class SetType
    {

        /// <summary>
        /// A heterogeneous list: each child element is read into the class bound to its name and
        /// kept in document order, so callers have to test each item's type. Writing an item whose
        /// type is not bound here throws. The named-argument form and the positional form of
        /// XmlElementAttribute mean the same thing.
        /// </summary>
        [XmlElementAttribute(ElementName="ColorRef", Type=typeof(ColorRefType))]
        [XmlElementAttribute(ElementName="NonstandardAttribute", Type=typeof(NonstandardAttributeType))]
        [XmlElementAttribute("Pad", typeof(PadType))]
        [XmlElementAttribute("GlobalFiducial", typeof(GlobalFiducialType))]
        [XmlElementAttribute("GoodPanelMark", typeof(GoodPanelMarkType))]
        [XmlElementAttribute("BadBoardMark", typeof(BadBoardMarkType))]
        [XmlElementAttribute("LocalFiducial", typeof(LocalFiducialType))]
        [XmlElementAttribute("Hole", typeof(HoleType))]
        [XmlElementAttribute("SlotCavity", typeof(SlotCavityType))]
        [XmlElementAttribute("SpecRef", typeof(SpecRefType))]
        [XmlElementAttribute("Features", typeof(FeaturesType))]
        [XmlElementAttribute(ElementName="Color", Type=typeof(ColorType))]
        [XmlElementAttribute(ElementName="LineDesc", Type=typeof(LineDescType))]
        [XmlElementAttribute(ElementName="LineDescRef", Type=typeof(LineDescRefType))]
        public List<object> Items { get; set; }

        /// <summary>
        /// The fully qualified attribute name is the same type as the short XmlAttributeAttribute
        /// used everywhere else.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("net")]
        public string Net { get; set; }

        /// <summary>
        /// When they equal these declared defaults, the polarity and padUsage attributes are left
        /// out on write.
        /// </summary>
        [XmlAttributeAttribute("polarity")]
		[System.ComponentModel.DefaultValueAttribute(PolarityType.Positive)]
        public PolarityType Polarity { get; set; }

        [XmlAttributeAttribute("padUsage")]
		[System.ComponentModel.DefaultValueAttribute(PadUsageType.Termination)]
        public PadUsageType PadUsage { get; set; }

        /// <summary>
        /// The default false equals the bool default, so unlike Populate, an absent attribute and
        /// false mean the same thing in both directions without needing a constructor.
        /// </summary>
        [XmlAttributeAttribute("testPoint")]
		[System.ComponentModel.DefaultValueAttribute(false)]
        public bool TestPoint { get; set; }

        [XmlAttributeAttribute("geometry")]
        public string Geometry { get; set; }

        [XmlAttributeAttribute("plate")]
		[System.ComponentModel.DefaultValueAttribute(false)]
        public bool Plate { get; set; }

        [XmlAttributeAttribute("componentRef")]
        public string ComponentRef { get; set; }
    }

    /// <summary>
    /// Uses two separate flattened arrays. The reader accepts Outline and Marking children
    /// interleaved, but the writer emits all outlines first and then all markings, so the original
    /// interleaving is not kept.
    /// </summary>
    public class SilkScreenType
    {

        [XmlElementAttribute("Outline")]
        public OutlineType[] Outline { get; set; }

        [XmlElementAttribute("Marking")]
        public MarkingType[] Marking { get; set; }
    }

    [DebuggerDisplay("{Name}")]
    public class SlotCavityType
    {

        [XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [XmlAttributeAttribute("platingStatus")]
        public PlatingStatusType PlatingStatus { get; set; }

        [XmlAttributeAttribute("plusTol")]
        public double PlusTol { get; set; }

        [XmlAttributeAttribute("minusTol")]
        public double MinusTol { get; set; }

        /// <summary>
        /// Unlike the separate arrays in SilkScreenType, this single mixed array keeps the document
        /// order of its Polyline, Arc, Line and Outline pieces, with the element name choosing the
        /// class.
        /// </summary>
        [XmlElementAttribute("Polyline", typeof(PolylineType))]
        [XmlElementAttribute("Arc", typeof(ArcType))]
        [XmlElementAttribute("Line", typeof(LineType))]
        [XmlElementAttribute("Outline", typeof(OutlineType))]
        public object[] Simple { get; set; }

        /// <summary>
        /// Is a single choice between MaterialCut and MaterialLeft, following the same rule as the
        /// line and fill slots.
        /// </summary>
        [XmlElementAttribute("MaterialCut", typeof(MaterialCutType))]
        [XmlElementAttribute("MaterialLeft", typeof(MaterialLeftType))]
        public object ZAxisDim { get; set; }
    }

    /// <summary>
    /// Names two layers as plain strings.
    /// </summary>
    public class SpanType
    {

        [XmlAttributeAttribute("fromLayer")]
        public string FromLayer { get; set; }

        [XmlAttributeAttribute("toLayer")]
        public string ToLayer { get; set; }
    }

    /// <summary>
    /// Carries only an id string, and the debugger shows it.
    /// </summary>
    [DebuggerDisplay("{Id}")]
    public class SpecRefType
    {

        [XmlAttributeAttribute("id")]
        public string Id { get; set; }
    }

    [DebuggerDisplay("{Name}")]
    public class SpecType
    {
        /// <summary>
        /// Turns each child into one entry, with its class chosen by element name. V_Cut maps to
        /// VCutType, which shows that the XML name need not match the class name.
        /// </summary>
        [XmlElementAttribute("General", typeof(GeneralType))]
        [XmlElementAttribute("Dielectric", typeof(DielectricType))]
        [XmlElementAttribute("Backdrill", typeof(BackdrillType))]
        [XmlElementAttribute("Compliance", typeof(ComplianceType))]
        [XmlElementAttribute("Conductor", typeof(ConductorType))]
        [XmlElementAttribute("Technology", typeof(TechnologyType))]
        [XmlElementAttribute("Impedance", typeof(ImpedanceType))]
        [XmlElementAttribute("Temperature", typeof(TemperatureType))]
        [XmlElementAttribute("Tool", typeof(ToolType))]
        [XmlElementAttribute("V_Cut", typeof(VCutType))]
        public object[] SpecificationTypes { get; set; }

        /// <summary>
        /// These three have no attributes, so they map to elements named Xform, Location and
        /// Outline, and each is omitted when null.
        /// </summary>
        public XformType Xform { get; set; }

        public LocationType Location { get; set; }

        public OutlineType Outline { get; set; }

        [XmlAttributeAttribute("name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// Forms the middle level of the stackup nesting: StackupType holds groups, and each group
    /// holds StackupLayerType entries. Thickness and tolerances appear at every level, and no code
    /// here relates them, so a group thickness is not computed from its layers.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class StackupGroupType
    {

        [XmlElementAttribute("MatDes")]
        public MatDesType MatDes { get; set; }

        [XmlElementAttribute("SpecRef")]
        public SpecRefType[] SpecRefs { get; set; }

        [XmlElementAttribute("StackupLayer")]
        public List<StackupLayerType> StackupLayers { get; set; }

        /// <summary>
        /// The element name CADDataLayerRef is case-sensitive and is fixed here, so the spelling of
        /// the property name does not affect the XML.
        /// </summary>
        [XmlElementAttribute("CADDataLayerRef")]
        public CadDataLayerRefType[] CadDataLayerRefs { get; set; }

        [XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [XmlAttributeAttribute("thickness")]
        public double Thickness { get; set; }

        [XmlAttributeAttribute("tolPlus")]
        public double TolPlus { get; set; }

        [XmlAttributeAttribute("tolMinus")]
        public double TolMinus { get; set; }

        [XmlAttributeAttribute("comment")]
        public string Comment { get; set; }
    }

    /// <summary>
    /// Refers to its layer or group by name, and the debugger shows that name.
    /// </summary>
    [DebuggerDisplay("{LayerOrGroupRef}")]
    public class StackupLayerType
    {

        [XmlElementAttribute("MatDes")]
        public MatDesType MatDes { get; set; }

        [XmlElementAttribute("SpecRef")]
        public SpecRefType[] SpecRefs { get; set; }

        [XmlAttributeAttribute("layerOrGroupRef")]
        public string LayerOrGroupRef { get; set; }

        [XmlAttributeAttribute("thickness")]
        public double Thickness { get; set; }

        [XmlAttributeAttribute("tolPlus")]
        public double TolPlus { get; set; }

        [XmlAttributeAttribute("tolMinus")]
        public double TolMinus { get; set; }

        [XmlAttributeAttribute("sequence")]
		[System.ComponentModel.DefaultValueAttribute(0)]
        public double Sequence { get; set; }

        [XmlAttributeAttribute("comment")]
        public string Comment { get; set; }
    }

    /// <summary>
    /// Forms the top of the stackup nesting and holds the overall thickness next to its groups.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class StackupType
    {

        [XmlElementAttribute("MatDes")]
        public MatDesType MatDes { get; set; }

        [XmlElementAttribute("SpecRef")]
        public SpecRefType[] SpecRefs { get; set; }

        [XmlElementAttribute("StackupGroup")]
        public List<StackupGroupType> StackupGroups { get; set; }

        [XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [XmlAttributeAttribute("overallThickness")]
        public double OverallThickness { get; set; }

        [XmlAttributeAttribute("tolPlus")]
        public double TolPlus { get; set; }

        [XmlAttributeAttribute("tolMinus")]
        public double TolMinus { get; set; }

        /// <summary>
        /// Has no DefaultValue, so as a value-type enum it is always written.
        /// </summary>
        [XmlAttributeAttribute("whereMeasured")]
        public WhereMeasuredType WhereMeasured { get; set; }

        [XmlAttributeAttribute("comment")]
        public string Comment { get; set; }
    }

    /// <summary>
    /// Refers by id and can fill the StandardShape slot of TargetType.
    /// </summary>
    [DebuggerDisplay("{Id}")]
    public class StandardPrimitiveRefType
    {

        [XmlAttributeAttribute("id")]
        public string Id { get; set; }
    }

    [DebuggerDisplay("{Name}")]
    public class StepRefType
    {

        [XmlAttributeAttribute("name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// Is the largest container here. Each collection gathers the repeated children of one element
    /// name, and the reader accepts those names in any order within a Step.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class StepType
    {

        /// <summary>
        /// The element is named Datum, but the property type, LocationType, decides the class that
        /// is created.
        /// </summary>
        [XmlElementAttribute("Datum")]
        public LocationType Datum { get; set; }

        /// <summary>
        /// Has no attribute, so the element name is Profile, read as a ContourType.
        /// </summary>
        public ContourType Profile { get; set; }

        /// <summary>
        /// Some collections here are List&lt;T&gt; and others are arrays. Lists can take added
        /// items after reading, while arrays have a fixed length and must be replaced to grow.
        /// </summary>
        [XmlElementAttribute("StepRepeat")]
        public List<StepRepeatType> StepRepeats { get; set; }

        [XmlElementAttribute("NonstandardAttribute")]
        public NonstandardAttributeType[] NonstandardAttributes { get; set; }

        [XmlElementAttribute("PadStack")]
        public List<PadStackType> PadStacks { get; set; }

        [XmlElementAttribute("PadStackDef")]
        public PadStackDefType[] PadStackDefs { get; set; }

        [XmlElementAttribute("Route")]
        public RouteType[] Routes { get; set; }

        [XmlElementAttribute("Package")]
        public PackageType[] Packages { get; set; }

        [XmlElementAttribute("Component")]
        public ComponentType[] Components { get; set; }

        [XmlElementAttribute("LogicalNet")]
        public LogicalNetType[] LogicalNets { get; set; }

        [XmlElementAttribute("PhyNetGroup")]
        public PhyNetGroupType[] PhyNetGroups { get; set; }

        [XmlElementAttribute("LayerFeature")]
        public List<LayerFeatureType> LayerFeatures { get; set; }

        [XmlElementAttribute("DfxMeasurementList")]
        public DfxMeasurementListType[] DfxMeasurementLists { get; set; }

        [XmlAttributeAttribute("name")]
        public string Name { get; set; }
    }

    /// <summary>
    /// Places one shape, with an optional Xform and Location.
    /// </summary>
    public class TargetType
    {

        public XformType Xform { get; set; }

        public LocationType Location { get; set; }

        /// <summary>
        /// A single object slot with seventeen possible element names, so a target carries one
        /// shape at most. Callers have to switch on the runtime type, and writing any unlisted type
        /// throws.
        /// </summary>
        [XmlElementAttribute("Thermal", typeof(ThermalType))]
        [XmlElementAttribute("Moire", typeof(MoireType))]
        [XmlElementAttribute("StandardPrimitiveRef", typeof(StandardPrimitiveRefType))]
        [XmlElementAttribute("Circle", typeof(CircleType))]
        [XmlElementAttribute("Contour", typeof(ContourType))]
        [XmlElementAttribute("Diamond", typeof(DiamondType))]
        [XmlElementAttribute("Donut", typeof(DonutType))]
        [XmlElementAttribute("Ellipse", typeof(EllipseType))]
        [XmlElementAttribute("Hexagon", typeof(HexagonType))]
        [XmlElementAttribute("Butterfly", typeof(ButterflyType))]
        [XmlElementAttribute("Octagon", typeof(OctagonType))]
        [XmlElementAttribute("Oval", typeof(OvalType))]
        [XmlElementAttribute("RectCenter", typeof(RectCenterType))]
        [XmlElementAttribute("RectCham", typeof(RectChamType))]
        [XmlElementAttribute("RectCorner", typeof(RectCornerType))]
        [XmlElementAttribute("RectRound", typeof(RectRoundType))]
        [XmlElementAttribute("Triangle", typeof(TriangleType))]
        public object StandardShape { get; set; }
    }

    /// <summary>
    /// Its type attribute is an enum without DefaultValue, so it is always written, and a null
    /// comment is left out.
    /// </summary>
    public class TechnologyType
    {
        [XmlElementAttribute("Property")]
        public PropertyType[] Property { get; set; }

        [XmlAttributeAttribute("type")]
        public TechnologyListType Type { get; set; }

        [XmlAttributeAttribute("comment")]
        public string Comment { get; set; }
    }

    public class TemperatureType
    {
        [XmlElementAttribute("Property")]
        public PropertyType[] Property { get; set; }

        [XmlAttributeAttribute("type")]
        public TemperatureListType Type { get; set; }

        [XmlAttributeAttribute("comment")]
        public string Comment { get; set; }
    }

    /// <summary>
    /// Holds a text string with its font, size, bounding box and color.
    /// </summary>
    public class TextType
    {

        public XformType Xform { get; set; }

        public BoundingBoxType BoundingBox { get; set; }

        public FontRefType FontRef { get; set; }

        /// <summary>
        /// Is a single choice between an inline Color and a ColorRef, chosen by element name on
        /// read and by runtime type on write.
        /// </summary>
        [XmlElementAttribute(ElementName="ColorRef", Type=typeof(ColorRefType))]
        [XmlElementAttribute(ElementName="Color", Type=typeof(ColorType))]
        public object ColorGroup { get; set; }

        [XmlAttributeAttribute("textString")]
        public string TextString { get; set; }

        /// <summary>
        /// Is read as an integer, so a fractional fontSize value in the XML makes deserialization
        /// fail.
        /// </summary>
        [XmlAttributeAttribute("fontSize")]
        public int FontSize { get; set; }
    }

    /// <summary>
    /// Holds three string attributes, and any that is null is left out on write.
    /// </summary>
    public class TextualType
    {

        [XmlAttributeAttribute("definitionSource")]
        public string DefinitionSource { get; set; }

        [XmlAttributeAttribute("textualCharacteristicName")]
        public string TextualCharacteristicName { get; set; }

        [XmlAttributeAttribute("textualCharacteristicValue")]
        public string TextualCharacteristicValue { get; set; }
    }

    public class ThermalType
    {
		/// <summary>
		/// Presets 4 to agree with DefaultValue(4). A Thermal element with no spokeCount reads back
		/// as 4, a count of 4 is left out on write, and a count of 6 is written as spokeCount="6",
		/// so the value survives a round trip either way.
		/// </summary>
		public ThermalType()
		{
			SpokeCount = 4;
		}
        public XformType Xform { get; set; }

        [XmlElementAttribute(ElementName="LineDesc", Type=typeof(LineDescType))]
        [XmlElementAttribute(ElementName="LineDescRef", Type=typeof(LineDescRefType))]
        public object LineDescGroup { get; set; }

        [XmlElementAttribute(ElementName="FillDescRef", Type=typeof(FillDescRefType))]
        [XmlElementAttribute(ElementName="FillDesc", Type=typeof(FillDescType))]
        public object FillDescGroup { get; set; }

        [XmlAttributeAttribute("shape")]
        public ThermalShapeType Shape { get; set; }

        [XmlAttributeAttribute("outerDiameter")]
        public double OuterDiameter { get; set; }

        [XmlAttributeAttribute("innerDiameter")]
        public double InnerDiameter { get; set; }

        [XmlAttributeAttribute("spokeCount")]
		[System.ComponentModel.DefaultValueAttribute(4)]
        public int SpokeCount { get; set; }

        [XmlAttributeAttribute("gap")]
        public double Gap { get; set; }

        /// <summary>
        /// Is a decimal, unlike the double diameters, so a base-ten angle such as 22.5 is held
        /// exactly.
        /// </summary>
        [XmlAttributeAttribute("spokeStartAngle")]
        public decimal SpokeStartAngle { get; set; }
    }

    /// <summary>
    /// Has two enum attributes without DefaultValue, so both are always written, while the
    /// properties follow as flattened Property children.
    /// </summary>
    public class ToolType
    {
        [XmlElementAttribute("Property")]
        public PropertyType[] Property { get; set; }

        [XmlAttributeAttribute("type")]
        public ToolListType Type { get; set; }

        [XmlAttributeAttribute("toolProperty")]
        public ToolPropertyListType ToolProperty { get; set; }

        [XmlAttributeAttribute("comment")]
        public string Comment { get; set; }
    }

    /// <summary>
    /// Has the same Xform, line and fill members as the rectangle shapes, with base and height as
    /// its dimensions.
    /// </summary>
    public class TriangleType
    {

        public XformType Xform { get; set; }

        [XmlElementAttribute(ElementName="LineDesc", Type=typeof(LineDescType))]
        [XmlElementAttribute(ElementName="LineDescRef", Type=typeof(LineDescRefType))]
        public object LineDescGroup { get; set; }

        [XmlElementAttribute(ElementName="FillDesc", Type=typeof(FillDescType))]
        [XmlElementAttribute(ElementName="FillDescRef", Type=typeof(FillDescRefType))]
        public object FillDescGroup { get; set; }

        [XmlAttributeAttribute("base")]
        public double Base { get; set; }

        [XmlAttributeAttribute("height")]
        public double Height { get; set; }
    }

    /// <summary>
    /// Refers by id alone and mirrors StandardPrimitiveRefType.
    /// </summary>
    [DebuggerDisplay("{Id}")]
    public class UserPrimitiveRefType
    {

        [XmlAttributeAttribute("id")]
        public string Id { get; set; }
    }
}
