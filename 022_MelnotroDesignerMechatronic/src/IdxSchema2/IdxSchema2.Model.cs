// EDMD 2.0 (ProSTEP iViP ECAD/MCAD collaboration, IDX) data set classes the IDX export builds.
// IdxSchema2.cs and the linked 054 Edmd.Common.Enums.cs hold the other schema types of the set;
// these are written from DesignExportService's and MatrixUtils' use, in the schema's namespaces,
// for System.Xml.Serialization (IDREF attributes as plain id strings).
using System.Xml.Serialization;

namespace IdxSchema2
{
    internal static class EdmdNamespaces
    {
        public const string Foundation = "http://www.prostep.org/ecad-mcad/edmd/2.0/foundation";
        public const string Pdm = "http://www.prostep.org/ecad-mcad/edmd/2.0/pdm";
        public const string Property = "http://www.prostep.org/ecad-mcad/edmd/2.0/property";
        public const string Geometry2d = "http://www.prostep.org/ecad-mcad/edmd/2.0/geometry.d2";
        public const string Computational = "http://www.prostep.org/ecad-mcad/edmd/2.0/computational";
        public const string Administration = "http://www.prostep.org/ecad-mcad/edmd/2.0/administration";
    }

    /// <summary>
    /// Root of the written document: with no ElementName given, the root element takes the class
    /// name, EDMDDataSet, in the Foundation namespace.
    /// </summary>
    [XmlType(Namespace = EdmdNamespaces.Foundation)]
    [XmlRoot(Namespace = EdmdNamespaces.Foundation, IsNullable = false)]
    public class EDMDDataSet
    {
        /// <summary>
        /// Header and Body are single child elements. A null reference is left out of the output,
        /// not written as an empty element.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public EDMDHeader Header { get; set; }

        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public EDMDDataSetBody Body { get; set; }

        /// <summary>
        /// XmlElement on an array writes one ProcessInstruction element per entry, with no wrapping
        /// element. A null or empty array writes none. The declared type is abstract, so each entry
        /// carries an xsi:type naming its derived class from the XmlInclude list on
        /// EDMDProcessInstruction. For example, a change set is written as ProcessInstruction with
        /// xsi:type EDMDProcessInstructionSendChanges in the Computational namespace.
        /// </summary>
        [XmlElement("ProcessInstruction", Namespace = EdmdNamespaces.Foundation)]
        public EDMDProcessInstruction[] ProcessInstruction { get; set; }
    }

    [XmlType(Namespace = EdmdNamespaces.Foundation)]
    public class EDMDHeader
    {
        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public string CreatorSystem { get; set; }

        /// <summary>
        /// Written verbatim as text. Unlike EDMDUnitLength.Fundamental it is a string, not an enum,
        /// so the serializer puts no limit on its value.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public string GlobalUnitLength { get; set; }

        /// <summary>
        /// The declared element type is abstract, so each header property carries an xsi:type that
        /// tells the simple (text) kind from the any (XML) kind.
        /// </summary>
        [XmlElement("UserProperty", Namespace = EdmdNamespaces.Foundation)]
        public EDMDUserProperty[] UserProperty { get; set; }
    }

    [XmlType(Namespace = EdmdNamespaces.Foundation)]
    public class EDMDDataSetBody
    {
        /// <summary>
        /// These attributes pick each entry's element name from its runtime type, and on reading
        /// the element name picks the type back. For example, an EDMDPolyLine is written as
        /// PolyLine, an EDMDItem as Item and an EDMDUnitLength as UnitLength. Entries are written
        /// in array order with no wrapping element, and the element names are in the Foundation
        /// namespace even where the class's XmlType is in another one.
        /// </summary>
        [XmlElement("System", typeof(EDMDSystem), Namespace = EdmdNamespaces.Foundation)]
        [XmlElement("UnitLength", typeof(EDMDUnitLength), Namespace = EdmdNamespaces.Foundation)]
        [XmlElement("ExternalSource", typeof(EDMDExternalSource), Namespace = EdmdNamespaces.Foundation)]
        [XmlElement("CartesianPoint", typeof(EDMDCartesianPoint), Namespace = EdmdNamespaces.Foundation)]
        [XmlElement("PolyLine", typeof(EDMDPolyLine), Namespace = EdmdNamespaces.Foundation)]
        [XmlElement("CircleCenter", typeof(EDMDCircleCenter), Namespace = EdmdNamespaces.Foundation)]
        [XmlElement("Arc", typeof(EDMDArc), Namespace = EdmdNamespaces.Foundation)]
        [XmlElement("Parabola", typeof(EDMDParabola), Namespace = EdmdNamespaces.Foundation)]
        [XmlElement("BSplineCurve", typeof(EDMDBSplineCurve), Namespace = EdmdNamespaces.Foundation)]
        [XmlElement("Ellipse", typeof(EDMDEllipse), Namespace = EdmdNamespaces.Foundation)]
        [XmlElement("CurveSet2d", typeof(EDMDCurveSet2d), Namespace = EdmdNamespaces.Foundation)]
        [XmlElement("ShapeElement", typeof(EDMDShapeElement), Namespace = EdmdNamespaces.Foundation)]
        [XmlElement("Stratum", typeof(EDMDStratum), Namespace = EdmdNamespaces.Foundation)]
        [XmlElement("StratumTechnology", typeof(EDMDStratumTechnology), Namespace = EdmdNamespaces.Foundation)]
        [XmlElement("InterStratumFeature", typeof(EDMDInterStratumFeature), Namespace = EdmdNamespaces.Foundation)]
        [XmlElement("AssemblyComponent", typeof(EDMDAssemblyComponent), Namespace = EdmdNamespaces.Foundation)]
        [XmlElement("KeepOut", typeof(EDMDKeepOut), Namespace = EdmdNamespaces.Foundation)]
        [XmlElement("Item", typeof(EDMDItem), Namespace = EdmdNamespaces.Foundation)]
        public EDMDObject[] Items { get; set; }
    }

    /// <summary>
    /// Base of every identified object of a data set and of the changes of a change set; other
    /// objects refer to it by id.
    /// </summary>
    [XmlType(Namespace = EdmdNamespaces.Foundation)]
    public abstract class EDMDExtensibleObject
    {
        /// <summary>
        /// Declared xs:ID. Within one document every ID value must be unique, and the IDREF members
        /// elsewhere (Point, Shape, Item, DefiningShape and the rest) hold these values. A null id
        /// leaves the attribute out, and nothing can then refer to that object.
        /// </summary>
        [XmlAttribute(DataType = "ID")]
        public string id { get; set; }

        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public string Name { get; set; }

        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public string Description { get; set; }

        /// <summary>
        /// The declared element type is abstract, so each entry's xsi:type tells
        /// EDMDUserSimpleProperty (text Value) from EDMDUserAnyProperty (XML Value).
        /// </summary>
        [XmlElement("UserProperty", Namespace = EdmdNamespaces.Foundation)]
        public EDMDUserProperty[] UserProperty { get; set; }
    }

    [XmlType(Namespace = EdmdNamespaces.Foundation)]
    public abstract class EDMDObject : EDMDExtensibleObject
    {
    }

    [XmlType(Namespace = EdmdNamespaces.Foundation)]
    public class EDMDSystem : EDMDObject
    {
        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public string GlobalName { get; set; }
    }

    [XmlType(Namespace = EdmdNamespaces.Foundation)]
    public class EDMDExternalSource : EDMDObject
    {
    }

    /// <summary>
    /// The XmlInclude list makes the four unit subclasses known to the serializer wherever a member
    /// is declared as EDMDUnit. The body's Items list names only UnitLength as an element.
    /// </summary>
    [XmlType(Namespace = EdmdNamespaces.Property)]
    [XmlInclude(typeof(EDMDUnitLength))]
    [XmlInclude(typeof(EDMDUnitAngle))]
    [XmlInclude(typeof(EDMDUnitAmperage))]
    [XmlInclude(typeof(EDMDUnitSurface))]
    public abstract class EDMDUnit : EDMDObject
    {
    }

    [XmlType(Namespace = EdmdNamespaces.Property)]
    public class EDMDUnitLength : EDMDUnit
    {
        [XmlElement(Namespace = EdmdNamespaces.Property)]
        public EDMDUnitLengthFundamental Fundamental { get; set; }

        /// <summary>
        /// XmlSerializer writes Fundamental only while this is true and sets it when reading the
        /// element. Setting Fundamental alone leaves it out of the output.
        /// </summary>
        [XmlIgnore]
        public bool FundamentalSpecified { get; set; }
    }

    /// <summary>
    /// Key/value property of an object; keys are names scoped to a system.
    /// </summary>
    [XmlType(Namespace = EdmdNamespaces.Property)]
    [XmlInclude(typeof(EDMDUserSimpleProperty))]
    [XmlInclude(typeof(EDMDUserAnyProperty))]
    public abstract class EDMDUserProperty
    {
        /// <summary>
        /// User property ids share the document's single xs:ID space with the object ids, so one
        /// must never repeat an object's id.
        /// </summary>
        [XmlAttribute(DataType = "ID")]
        public string id { get; set; }

        /// <summary>
        /// One Key element per entry, in the Property namespace, even though the EDMDName type
        /// itself is declared in Foundation. The element's namespace comes from this attribute.
        /// </summary>
        [XmlElement("Key", Namespace = EdmdNamespaces.Property)]
        public EDMDName[] Key { get; set; }
    }

    [XmlType(Namespace = EdmdNamespaces.Property)]
    public class EDMDUserSimpleProperty : EDMDUserProperty
    {
        /// <summary>
        /// Plain text value. A null value leaves the element out.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Property)]
        public string Value { get; set; }
    }

    /// <summary>
    /// Property whose value is an XML element of the sender's own (history records, change lists).
    /// </summary>
    [XmlType(Namespace = EdmdNamespaces.Property)]
    public class EDMDUserAnyProperty : EDMDUserProperty
    {
        [XmlElement(Namespace = EdmdNamespaces.Property)]
        public EDMDUserAnyPropertyValue Value { get; set; }
    }

    [XmlType(Namespace = EdmdNamespaces.Property)]
    public class EDMDUserAnyPropertyValue
    {
        /// <summary>
        /// The held XmlElement is written unchanged, under its own name and namespace. A null one
        /// leaves the Value element empty.
        /// </summary>
        [XmlAnyElement]
        public System.Xml.XmlElement Any { get; set; }
    }

    [XmlType(Namespace = EdmdNamespaces.Foundation)]
    public class EDMDName
    {
        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public string SystemScope { get; set; }

        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public string ObjectName { get; set; }
    }

    /// <summary>
    /// All five parts are strings and each null one is left out. Number, Version, Revision and
    /// Sequence are written as the caller formats them, with no numeric check.
    /// </summary>
    [XmlType(Namespace = EdmdNamespaces.Foundation)]
    public class EDMDIdentifier
    {
        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public string SystemScope { get; set; }

        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public string Number { get; set; }

        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public string Version { get; set; }

        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public string Revision { get; set; }

        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public string Sequence { get; set; }
    }

    [XmlType(Namespace = EdmdNamespaces.Property)]
    public class EDMDLengthProperty
    {
        /// <summary>
        /// Always written, 0 included, in culture-invariant xs:double form. For example, 1.5
        /// becomes "1.5" whatever the machine's number format.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Property)]
        public double Value { get; set; }
    }

    [XmlType(Namespace = EdmdNamespaces.Property)]
    public class EDMDAngleProperty
    {
        /// <summary>
        /// Unit is optional text and a null Unit is left out. Value is always written.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Property)]
        public string Unit { get; set; }

        [XmlElement(Namespace = EdmdNamespaces.Property)]
        public double Value { get; set; }
    }

    [XmlType(Namespace = EdmdNamespaces.Property)]
    public class EDMDLogicProperty
    {
        /// <summary>
        /// Always written as the xs:boolean text "true" or "false".
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Property)]
        public bool Value { get; set; }
    }

    [XmlType(Namespace = EdmdNamespaces.Foundation)]
    public class EDMDTransformation
    {
        /// <summary>
        /// A non-optional enum with no Specified switch, so it is always written.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public EDMDTransformationType TransformationType { get; set; }

        /// <summary>
        /// xx, xy, yx and yy are always written, and the z members are optional. For example, an
        /// identity 2D placement sets xx = 1, yy = 1 and xy = yx = 0, leaves every z Specified flag
        /// false and tz null. Only the four in-plane members plus tx and ty then appear.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public double xx { get; set; }
        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public double xy { get; set; }
        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public double? xz { get; set; }
        /// <summary>
        /// xz is written only while xzSpecified is true, whatever the nullable holds, so setting xz
        /// alone leaves it out. The same holds for yz, zx, zy and zz with their own flags, and
        /// reading sets the flag when the element is present.
        /// </summary>
        [XmlIgnore]
        public bool xzSpecified { get; set; }
        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public double yx { get; set; }
        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public double yy { get; set; }
        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public double? yz { get; set; }
        [XmlIgnore]
        public bool yzSpecified { get; set; }
        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public double? zx { get; set; }
        [XmlIgnore]
        public bool zxSpecified { get; set; }
        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public double? zy { get; set; }
        [XmlIgnore]
        public bool zySpecified { get; set; }
        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public double? zz { get; set; }
        [XmlIgnore]
        public bool zzSpecified { get; set; }

        /// <summary>
        /// The translation parts are length properties. A null part is left out, and a set one is
        /// written with its Value inside.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public EDMDLengthProperty tx { get; set; }
        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public EDMDLengthProperty ty { get; set; }
        [XmlElement(Namespace = EdmdNamespaces.Foundation)]
        public EDMDLengthProperty tz { get; set; }
    }

    // Geometry (2D)

    [XmlType(Namespace = EdmdNamespaces.Geometry2d)]
    public abstract class EDMDPoint : EDMDObject
    {
    }

    [XmlType(Namespace = EdmdNamespaces.Geometry2d)]
    public class EDMDCartesianPoint : EDMDPoint
    {
        /// <summary>
        /// Each coordinate is a length property. A null one leaves that coordinate element out.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Geometry2d)]
        public EDMDLengthProperty X { get; set; }

        [XmlElement(Namespace = EdmdNamespaces.Geometry2d)]
        public EDMDLengthProperty Y { get; set; }
    }

    /// <summary>
    /// Open or closed chain of points, given by the ids of its CartesianPoints.
    /// </summary>
    [XmlType(Namespace = EdmdNamespaces.Geometry2d)]
    public class EDMDPolyLine : EDMDObject
    {
        /// <summary>
        /// One Point element per id, in array order, which is the order the line visits its points.
        /// Each value must be the id of an EDMDCartesianPoint in the same data set.
        /// </summary>
        [XmlElement("Point", Namespace = EdmdNamespaces.Geometry2d, DataType = "IDREF")]
        public string[] Point { get; set; }

        /// <summary>
        /// Width of a trace drawn along the line.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Geometry2d)]
        public EDMDLengthProperty Thickness { get; set; }
    }

    [XmlType(Namespace = EdmdNamespaces.Geometry2d)]
    public class EDMDCircleCenter : EDMDObject
    {
        /// <summary>
        /// Holds the id of an EDMDCartesianPoint in the same set, not the coordinates themselves.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Geometry2d, DataType = "IDREF")]
        public string Center { get; set; }

        [XmlElement(Namespace = EdmdNamespaces.Geometry2d)]
        public EDMDLengthProperty Diameter { get; set; }
    }

    /// <summary>
    /// Arc from a start to an end point (ids of CartesianPoints) turning by the included angle;
    /// the design export describes its arcs by user properties instead.
    /// </summary>
    [XmlType(Namespace = EdmdNamespaces.Geometry2d)]
    public class EDMDArc : EDMDObject
    {
        /// <summary>
        /// StartPoint and EndPoint hold ids of CartesianPoints in the same set. The angle's unit
        /// travels inside IncludeAngle.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Geometry2d, DataType = "IDREF")]
        public string StartPoint { get; set; }

        [XmlElement(Namespace = EdmdNamespaces.Geometry2d, DataType = "IDREF")]
        public string EndPoint { get; set; }

        [XmlElement(Namespace = EdmdNamespaces.Geometry2d)]
        public EDMDAngleProperty IncludeAngle { get; set; }
    }

    [XmlType(Namespace = EdmdNamespaces.Geometry2d)]
    public class EDMDParabola : EDMDObject
    {
    }

    [XmlType(Namespace = EdmdNamespaces.Geometry2d)]
    public class EDMDBSplineCurve : EDMDObject
    {
    }

    [XmlType(Namespace = EdmdNamespaces.Geometry2d)]
    public class EDMDEllipse : EDMDObject
    {
    }

    /// <summary>
    /// Extrusion of 2D curves between two heights.
    /// </summary>
    [XmlType(Namespace = EdmdNamespaces.Geometry2d)]
    public class EDMDCurveSet2d : EDMDObject
    {
        /// <summary>
        /// No Specified switch, so it is always written.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Geometry2d)]
        public EDMDShapeDescriptionType ShapeDescriptionType { get; set; }

        [XmlElement(Namespace = EdmdNamespaces.Geometry2d)]
        public EDMDLengthProperty LowerBound { get; set; }

        [XmlElement(Namespace = EdmdNamespaces.Geometry2d)]
        public EDMDLengthProperty UpperBound { get; set; }

        /// <summary>
        /// One element per id. Each value must be the id of a curve object (PolyLine, Arc,
        /// CircleCenter and the like) written elsewhere in the same set.
        /// </summary>
        [XmlElement("DetailedGeometricModelElement", Namespace = EdmdNamespaces.Geometry2d, DataType = "IDREF")]
        public string[] DetailedGeometricModelElement { get; set; }
    }

    // Product structure (pdm)

    [XmlType(Namespace = EdmdNamespaces.Pdm)]
    public class EDMDShapeElement : EDMDObject
    {
        [XmlElement(Namespace = EdmdNamespaces.Pdm)]
        public EDMDShapeElementType ShapeElementType { get; set; }

        /// <summary>
        /// ShapeElementType is written only while this is true. Reading the element sets it.
        /// </summary>
        [XmlIgnore]
        public bool ShapeElementTypeSpecified { get; set; }

        /// <summary>
        /// Id of the object in the set that gives this shape element its geometry, such as a
        /// CurveSet2d.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Pdm, DataType = "IDREF")]
        public string DefiningShape { get; set; }
    }

    [XmlType(Namespace = EdmdNamespaces.Pdm)]
    public class EDMDStratumTechnology : EDMDObject
    {
        /// <summary>
        /// These three enums have no Specified switches, so all of them are always written.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Pdm)]
        public EDMDStratumTechnologyType TechnologyType { get; set; }

        [XmlElement(Namespace = EdmdNamespaces.Pdm)]
        public EDMDLayerPositionType LayerPositionType { get; set; }

        [XmlElement(Namespace = EdmdNamespaces.Pdm)]
        public EDMDLayerPurpose LayerPurpose { get; set; }
    }

    [XmlType(Namespace = EdmdNamespaces.Pdm)]
    public class EDMDStratum : EDMDObject
    {
        /// <summary>
        /// One ShapeElement element per id. Each must be the id of an EDMDShapeElement in the same
        /// set.
        /// </summary>
        [XmlElement("ShapeElement", Namespace = EdmdNamespaces.Pdm, DataType = "IDREF")]
        public string[] ShapeElement { get; set; }

        [XmlElement(Namespace = EdmdNamespaces.Pdm)]
        public EDMDStratumType StratumType { get; set; }

        [XmlElement(Namespace = EdmdNamespaces.Pdm)]
        public EDMDStratumSurfaceDesignation StratumSurfaceDesignation { get; set; }

        /// <summary>
        /// StratumSurfaceDesignation is written only while this is true. StratumType has no such
        /// switch and is always written.
        /// </summary>
        [XmlIgnore]
        public bool StratumSurfaceDesignationSpecified { get; set; }

        /// <summary>
        /// Id of the EDMDStratumTechnology object in the same set that describes this stratum.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Pdm, DataType = "IDREF")]
        public string StratumTechnology { get; set; }
    }

    [XmlType(Namespace = EdmdNamespaces.Pdm)]
    public class EDMDInterStratumFeature : EDMDObject
    {
        /// <summary>
        /// Always written. The ShapeElement ids follow the same rule as on EDMDStratum.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Pdm)]
        public EDMDInterStratumFeatureType InterStratumFeatureType { get; set; }

        [XmlElement("ShapeElement", Namespace = EdmdNamespaces.Pdm, DataType = "IDREF")]
        public string[] ShapeElement { get; set; }
    }

    [XmlType(Namespace = EdmdNamespaces.Pdm)]
    public class EDMDAssemblyComponent : EDMDObject
    {
        [XmlElement(Namespace = EdmdNamespaces.Pdm)]
        public EDMDAssemblyComponentType AssemblyComponentType { get; set; }

        /// <summary>
        /// AssemblyComponentType is written only while this is true.
        /// </summary>
        [XmlIgnore]
        public bool AssemblyComponentTypeSpecified { get; set; }

        [XmlElement("ShapeElement", Namespace = EdmdNamespaces.Pdm, DataType = "IDREF")]
        public string[] ShapeElement { get; set; }
    }

    [XmlType(Namespace = EdmdNamespaces.Pdm)]
    public class EDMDKeepOut : EDMDObject
    {
        /// <summary>
        /// One Purpose element per enum entry, in array order.
        /// </summary>
        [XmlElement("Purpose", Namespace = EdmdNamespaces.Pdm)]
        public EDMDKeepConstraintPurpose[] Purpose { get; set; }

        [XmlElement("ShapeElement", Namespace = EdmdNamespaces.Pdm, DataType = "IDREF")]
        public string[] ShapeElement { get; set; }
    }

    /// <summary>
    /// A part (single: one shape) or an assembly of item instances.
    /// </summary>
    [XmlType(Namespace = EdmdNamespaces.Pdm)]
    public class EDMDItem : EDMDObject
    {
        /// <summary>
        /// Always written, with no Specified switch.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Pdm)]
        public EDMDItemType ItemType { get; set; }

        [XmlElement("Identifier", Namespace = EdmdNamespaces.Pdm)]
        public EDMDIdentifier[] Identifier { get; set; }

        [XmlElement("BaseLine", Namespace = EdmdNamespaces.Pdm)]
        public EDMDLogicProperty[] BaseLine { get; set; }

        /// <summary>
        /// Id of the shape object of a single item. An assembly item gives its parts through
        /// ItemInstance instead.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Pdm, DataType = "IDREF")]
        public string Shape { get; set; }

        /// <summary>
        /// Instances are written inline, one element each. Each is an EDMDObject with its own id,
        /// which must also be unique in the document.
        /// </summary>
        [XmlElement("ItemInstance", Namespace = EdmdNamespaces.Pdm)]
        public EDMDItemInstance[] ItemInstance { get; set; }

        [XmlElement("PackageName", Namespace = EdmdNamespaces.Pdm)]
        public EDMDName[] PackageName { get; set; }

        /// <summary>
        /// Whether the receiver accepted the item, for items of a change answer.
        /// </summary>
        [XmlElement("Accept", Namespace = EdmdNamespaces.Pdm)]
        public EDMDLogicProperty[] Accept { get; set; }
    }

    [XmlType(Namespace = EdmdNamespaces.Pdm)]
    public class EDMDItemInstance : EDMDObject
    {
        /// <summary>
        /// Id of the EDMDItem in the same set that this instance places.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Pdm, DataType = "IDREF")]
        public string Item { get; set; }

        [XmlElement("InstanceName", Namespace = EdmdNamespaces.Pdm)]
        public EDMDName[] InstanceName { get; set; }

        /// <summary>
        /// A null Transformation is left out of the output.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Pdm)]
        public EDMDTransformation Transformation { get; set; }
    }

    // Process instructions (computational)

    [XmlType(Namespace = EdmdNamespaces.Computational)]
    [XmlInclude(typeof(EDMDProcessInstructionSendInformation))]
    [XmlInclude(typeof(EDMDProcessInstructionSendChanges))]
    public abstract class EDMDProcessInstruction
    {
    }

    /// <summary>
    /// The data set sends the whole design (baseline) for information.
    /// </summary>
    [XmlType(Namespace = EdmdNamespaces.Computational)]
    public class EDMDProcessInstructionSendInformation : EDMDProcessInstruction
    {
    }

    /// <summary>
    /// The data set sends changes (proposals or answers) of objects of an earlier baseline.
    /// </summary>
    [XmlType(Namespace = EdmdNamespaces.Computational)]
    public class EDMDProcessInstructionSendChanges : EDMDProcessInstruction
    {
        /// <summary>
        /// EDMDAbstractChange is abstract, so each Changes entry carries an xsi:type, here
        /// EDMDTransaction from its XmlInclude list.
        /// </summary>
        [XmlElement("Changes", Namespace = EdmdNamespaces.Computational)]
        public EDMDAbstractChange[] Changes { get; set; }
    }

    [XmlType(Namespace = EdmdNamespaces.Computational)]
    [XmlInclude(typeof(EDMDTransaction))]
    public abstract class EDMDAbstractChange
    {
    }

    /// <summary>
    /// Changes that are accepted or declined together.
    /// </summary>
    [XmlType(Namespace = EdmdNamespaces.Computational)]
    public class EDMDTransaction : EDMDAbstractChange
    {
        /// <summary>
        /// One Change element per entry, in array order.
        /// </summary>
        [XmlElement("Change", Namespace = EdmdNamespaces.Computational)]
        public EDMDChange[] Change { get; set; }
    }

    /// <summary>
    /// One object's change: the item it now is (NewItem) or the instance names it removes.
    /// </summary>
    [XmlType(Namespace = EdmdNamespaces.Computational)]
    public class EDMDChange : EDMDExtensibleObject
    {
        /// <summary>
        /// An identifier (scope, number, version and the rest), not an IDREF, so it is matched by
        /// value rather than resolved to an id in the set.
        /// </summary>
        [XmlElement(Namespace = EdmdNamespaces.Computational)]
        public EDMDIdentifier NewItem { get; set; }

        /// <summary>
        /// One element per removed instance name. A null or empty array writes none.
        /// </summary>
        [XmlElement("DeletedInstanceName", Namespace = EdmdNamespaces.Computational)]
        public EDMDName[] DeletedInstanceName { get; set; }
    }
}
