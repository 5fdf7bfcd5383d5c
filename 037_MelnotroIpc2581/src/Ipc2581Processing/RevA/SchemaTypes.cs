#pragma warning disable 1591

// IPC-2581 revision A schema types the RevA classes refer to and no RevA file declared.
// Revision B (RevB/Data) has most of them under the same or a case-changed name, but built from
// revision B member types and member names (Electrical, Thru ...), which the RevA callers and the
// RevA serializer can't take (one XmlSerializer may not see two classes with one XML type name),
// so these are the revision A counterparts, in the style of shname-out.generated.cs.
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System.Xml.Serialization;

    /// <summary>
    /// Serializing an EcadType writes &lt;Ecad name="..."&gt; in the IPC-2581 namespace. Its
    /// CadHeader and CadData child elements are left out while those properties are null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    [System.Xml.Serialization.XmlRootAttribute("Ecad", Namespace="http://webstds.ipc.org/2581", IsNullable=false)]
    public class EcadType {

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        public CadHeaderType CadHeader { get; set; }

        public CadDataType CadData { get; set; }
    }

    /// <summary>
    /// A rectangle with chamfered corners. The four bool attributes pick which corners carry the
    /// chamfer. Being value types with no DefaultValue, all four are always written as "true" or
    /// "false", even when every one is false.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public class RectChamType {

        [System.Xml.Serialization.XmlAttributeAttribute("width")]
        public double Width { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("height")]
        public double Height { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("chamfer")]
        public double Chamfer { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("upperRight")]
        public bool UpperRight { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("upperLeft")]
        public bool UpperLeft { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("lowerLeft")]
        public bool LowerLeft { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("lowerRight")]
        public bool LowerRight { get; set; }
    }

    /// <summary>
    /// A rectangle given by two corner points, not by centre and size. The setters do not check
    /// that the lower-left point lies below and left of the upper-right one, so the values are
    /// written as given.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public class RectCornerType {

        [System.Xml.Serialization.XmlAttributeAttribute("lowerLeftX")]
        public double LowerLeftX { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("lowerLeftY")]
        public double LowerLeftY { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("upperRightX")]
        public double UpperRightX { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("upperRightY")]
        public double UpperRightY { get; set; }
    }

    /// <summary>
    /// A rectangle whose four corners are rounded by Radius. Width, height and radius are always
    /// written, including when they are zero.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public class RectRoundType {

        [System.Xml.Serialization.XmlAttributeAttribute("width")]
        public double Width { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("height")]
        public double Height { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("radius")]
        public double Radius { get; set; }
    }

    /// <summary>
    /// A triangle given only by its base and height; no orientation attribute is declared.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public class TriangleType {

        [System.Xml.Serialization.XmlAttributeAttribute("base")]
        public double Base { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("height")]
        public double Height { get; set; }
    }

    /// <summary>
    /// Placed text. Xform and BoundingBox are child elements and are omitted while null, whereas
    /// textString and fontSize are attributes on the Text element itself.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public class TextType {

        public XformType Xform { get; set; }

        public BoundingBoxType BoundingBox { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("textString")]
        public string TextString { get; set; }

        /// <summary>
        /// An int attribute, so a font size of 0 is still written as fontSize="0".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("fontSize")]
        public int FontSize { get; set; }
    }

    /// <summary>
    /// Thermal relief standard shape.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public class ThermalType {

        /// <summary>
        /// Starting SpokeCount at 4 matches the DefaultValue below. A file read without a
        /// spokeCount attribute therefore keeps 4, which is the same value that suppressed the
        /// attribute when the file was written.
        /// </summary>
        public ThermalType() {
            SpokeCount = 4;
        }

        [System.Xml.Serialization.XmlAttributeAttribute("shape")]
        public thermalShapeType Shape { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("outerDiameter")]
        public double OuterDiameter { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("innerDiameter")]
        public double InnerDiameter { get; set; }

        /// <summary>
        /// XmlSerializer skips an attribute whose value equals its DefaultValue: a count of 4 is
        /// not written at all, while a count of 6 is written as spokeCount="6".
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("spokeCount")]
        [System.ComponentModel.DefaultValueAttribute(4)]
        public int SpokeCount { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("gap")]
        public double Gap { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("spokeStartAngle")]
        public double SpokeStartAngle { get; set; }

        /// <summary>
        /// Diameters are written as absolute values; a square thermal stays SQUARE, any other
        /// becomes ROUND.
        /// </summary>
        public static explicit operator Melnotro.Ipc2581.Ipc2581Processing.RevA.ThermalType(Melnotro.Ipc2581.PcbProcessing.Objects.Shapes.Thermal thermalShape) {

            // Maps a processing-layer thermal onto the schema type. For example, Square becomes
            // SQUARE, and every other shape becomes ROUND. An outer diameter of -1.5 becomes 1.5,
            // whereas Gap and SpokeStartAngle are copied with their sign unchanged. A null input
            // throws as soon as Shape is read.
            return new ThermalType {
                Shape = thermalShape.Shape == Melnotro.Ipc2581.PcbProcessing.Objects.Shapes.ThermalShape.Square ? thermalShapeType.SQUARE : thermalShapeType.ROUND,
                OuterDiameter = System.Math.Abs((double)thermalShape.OuterDiameter),
                InnerDiameter = System.Math.Abs((double)thermalShape.InnerDiameter),
                SpokeCount = thermalShape.SpokeCount,
                Gap = (double)thermalShape.SpokeGap,
                SpokeStartAngle = thermalShape.SpokeStartAngle
            };
        }
    }

    /// <summary>
    /// File revision record. Each of the three string attributes is left out of the XML while it is
    /// null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public class FileRevisionType {

        [System.Xml.Serialization.XmlAttributeAttribute("fileRevisionId")]
        public string FileRevisionId { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("comment")]
        public string Comment { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("label")]
        public string Label { get; set; }
    }

    /// <summary>
    /// Enterprise identity record, made of id, name and code. Each attribute is omitted while it is
    /// null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public class EnterpriseType {

        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        public string Id { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("code")]
        public string Code { get; set; }
    }

    /// <summary>
    /// The units attribute is an enum with no DefaultValue, so it is always written, even if it was
    /// never assigned.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public class DictionaryUserType {

        [System.Xml.Serialization.XmlAttributeAttribute("units")]
        public unitsType Units { get; set; }
    }

    /// <summary>
    /// Same single units attribute as the user dictionary, written on the font dictionary element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public class DictionaryFontType {

        [System.Xml.Serialization.XmlAttributeAttribute("units")]
        public unitsType Units { get; set; }
    }

    /// <summary>
    /// Same single units attribute, written on the line-description dictionary element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public class DictionaryLineDescType {

        [System.Xml.Serialization.XmlAttributeAttribute("units")]
        public unitsType Units { get; set; }
    }

    /// <summary>
    /// A dictionary entry that pairs an id attribute with a Color child element, which is omitted
    /// while null.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public class EntryColorType {

        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        public string Id { get; set; }

        public ColorType Color { get; set; }
    }

    /// <summary>
    /// A firmware dictionary entry that carries only its id attribute.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public class EntryFirmwareType {

        [System.Xml.Serialization.XmlAttributeAttribute("id")]
        public string Id { get; set; }
    }

    /// <summary>
    /// Element names of a Features choice; the member names are the element names.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581", IncludeInSchema=false)]
    public enum FeatureItemChoiceType {
        /// <summary>
        /// None is the first member, so a field of this type that was never set holds None rather
        /// than naming a real element.
        /// </summary>
        None,
        Arc,
        Butterfly,
        Circle,
        Contour,
        Diamond,
        Donut,
        Ellipse,
        Hexagon,
        Line,
        Moire,
        Octagon,
        Outline,
        Oval,
        Polyline,
        RectCenter,
        RectCham,
        RectCorner,
        RectRound,
        StandardPrimitiveRef,
        Text,
        Thermal,
        Triangle,
        UserPrimitiveRef,
        UserSpecial,
    }

    /// <summary>
    /// As with the feature choice, an unset field defaults to None. The other members follow no
    /// alphabetical order, so code should refer to them by name, not by position.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581", IncludeInSchema=false)]
    public enum SetElementItemsChoiceType {
        None,
        Pad,
        GlobalFiducial,
        GoodPanelMark,
        Hole,
        Fiducial,
        LineDesc,
        LineDescGroup,
        Features,
        LocalFiducial,
        NonstandardAttribute,
        OptionAttribute,
        Slot,
        TextAttribute,
        IntegerAttribute,
        LineDescRef,
        Attribute,
        BadBoardMark,
        BooleanAttribute,
        Color,
        ColorGroup,
        ColorRef,
        DoubleAttribute,
    }

    /// <summary>
    /// This enum has no None member. A field of this type that was never set therefore already
    /// means LineDesc.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581", IncludeInSchema=false)]
    public enum LineDescGroupChoiseType {
        LineDesc,
        LineDescRef,
    }

    /// <summary>
    /// With no None member, an unset field means PolyStepCurve.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581", IncludeInSchema=false)]
    public enum PolyStepChoiseType {
        PolyStepCurve,
        PolyStepSegment,
    }

    /// <summary>
    /// Without XmlEnum attributes, each value is written exactly as its member name; for example, a
    /// mechanical item gives MECHANICAL.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum bomCategoryType {
        ELECTRICAL,
        PROGRAMMABLE,
        MECHANICAL,
        MATERIAL,
        DOCUMENT,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum butterflyShapeType {
        ROUND,
        SQUARE,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum cadPinType {
        /// <summary>
        /// THRU, BLIND and SURFACE appear in the file exactly as these upper-case names.
        /// </summary>
        THRU,
        BLIND,
        SURFACE,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum cadPropertyType {
        /// <summary>
        /// The property's value kind is written as one of these four upper-case names.
        /// </summary>
        DOUBLE,
        INTEGER,
        BOOLEAN,
        STRING,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum certificationStatusType {
        /// <summary>
        /// The certification status appears in the XML as the member name itself.
        /// </summary>
        ALPHA,
        BETA,
        CERTIFIED,
        SELFTEST,
    }

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum certificationCategoryType {
        /// <summary>
        /// Each category is written as its run-together upper-case member name, for instance
        /// BOARDFABRICATION.
        /// </summary>
        ASSEMBLYDRAWING,
        ASSEMBLYFIXTUREGENERATION,
        ASSEMBLYPANEL,
        ASSEMBLYPREPTOOLS,
        ASSEMBLYTESTFIXTUREGENERATION,
        ASSEMBLYTESTGENERATION,
        BOARDFABRICATION,
        BOARDFIXTUREGENERATION,
        BOARDPANEL,
        BOARDTESTGENERATION,
        COMPONENTPLACEMENT,
        DETAILEDDRAWING,
        FABRICATIONDRAWING,
        GENERALASSEMBLY,
        GLUEDOT,
        MECHANICALHARDWARE,
        MULTIBOARDPARTSLIST,
        PHOTOTOOLS,
        SCHEMATICDRAWINGS,
        SINGLEBOARDPARTSLIST,
        SOLDERSTENCILPASTE,
        SPECSOURCECONTROLDRAWING,
        OTHER,
    }

    /// <summary>
    /// Names the unit of a bit-size value; MICRON is offered here alongside millimetre and inch.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum bitUnitType {
        MILLIMETER,
        MICRON,
        INCH,
    }

    /// <summary>
    /// These lower-case names are written verbatim, so the test-point value appears as test_point,
    /// underscore included.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum booleanAttributeName {
        smd,
        fiducial,
        test_point,
    }
}
