/*
 * Declares plain data classes that XmlSerializer maps onto IPC-2581 elements. Each property marked
 * with XmlAttributeAttribute reads and writes the XML attribute of the given name. Properties
 * without that attribute (Span, Color, FillDesc) are handled as child elements named after the
 * property. The classes hold no logic and share no state. Numbers are parsed and written in the
 * culture-invariant XML format. Enum-typed attributes must match an enum member name or its
 * XmlEnum value.
 */
using System.Diagnostics;
using System.Xml.Serialization;

// IPC-2581 revision B schema types the RevB data classes refer to and no RevB file declared.
// Revision A holds most of them (RevA/*.cs) with the same element and attribute names, but with
// xsd.exe member names (x, y) and revision A member types; the RevB callers use the property
// names below, so these are the RevB-style counterparts.
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    /// <summary>
    /// The DebuggerDisplay attributes on these classes only change how instances show in the
    /// debugger, not what is serialized.
    /// </summary>
    [DebuggerDisplay("{X} {Y}")]
    public class LocationType
    {
        /// <summary>
        /// Value-type attributes such as this double have no Specified companion, so they are
        /// always written, even at 0. A missing attribute reads as 0, which looks the same as an
        /// explicit zero.
        /// </summary>
        [XmlAttributeAttribute("x")]
        public double X { get; set; }

        [XmlAttributeAttribute("y")]
        public double Y { get; set; }
    }

    [DebuggerDisplay("{StepRef}")]
    public class StepRepeatType
    {
        [XmlAttributeAttribute("stepRef")]
        public string StepRef { get; set; }

        [XmlAttributeAttribute("x")]
        public double X { get; set; }

        [XmlAttributeAttribute("y")]
        public double Y { get; set; }

        /// <summary>
        /// Nx and Ny are int, so attribute text with a fraction or exponent fails to parse instead
        /// of being rounded.
        /// </summary>
        [XmlAttributeAttribute("nx")]
        public int Nx { get; set; }

        [XmlAttributeAttribute("ny")]
        public int Ny { get; set; }

        [XmlAttributeAttribute("dx")]
        public double Dx { get; set; }

        [XmlAttributeAttribute("dy")]
        public double Dy { get; set; }

        [XmlAttributeAttribute("angle")]
        public double Angle { get; set; }

        /// <summary>
        /// Read as an xs:boolean, which accepts "true", "false", "1" or "0". A missing attribute
        /// gives false.
        /// </summary>
        [XmlAttributeAttribute("mirror")]
        public bool Mirror { get; set; }
    }

    public class PolyBeginType
    {
        [XmlAttributeAttribute("x")]
        public double X { get; set; }

        [XmlAttributeAttribute("y")]
        public double Y { get; set; }
    }

    public class PolyStepSegmentType
    {
        [XmlAttributeAttribute("x")]
        public double X { get; set; }

        [XmlAttributeAttribute("y")]
        public double Y { get; set; }
    }

    public class PolyStepCurveType
    {
        [XmlAttributeAttribute("x")]
        public double X { get; set; }

        [XmlAttributeAttribute("y")]
        public double Y { get; set; }

        /// <summary>
        /// The center is stored as absolute coordinates beside the end point X/Y. Nothing here
        /// relates it to the previous point, so its meaning depends on the caller.
        /// </summary>
        [XmlAttributeAttribute("centerX")]
        public double CenterX { get; set; }

        [XmlAttributeAttribute("centerY")]
        public double CenterY { get; set; }

        [XmlAttributeAttribute("clockwise")]
        public bool Clockwise { get; set; }
    }

    [DebuggerDisplay("{Name}")]
    public class NonstandardAttributeType
    {
        [XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [XmlAttributeAttribute("value")]
        public string Value { get; set; }

        /// <summary>
        /// Enum attribute: the text has to name a CadPropertyType member, or deserialization fails.
        /// </summary>
        [XmlAttributeAttribute("type")]
        public CadPropertyType Type { get; set; }
    }

    [DebuggerDisplay("{Name}")]
    public class HoleType
    {
        [XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [XmlAttributeAttribute("diameter")]
        public double Diameter { get; set; }

        /// <summary>
        /// Enum attribute with the same matching rule as Type on NonstandardAttributeType.
        /// </summary>
        [XmlAttributeAttribute("platingStatus")]
        public PlatingStatusType PlatingStatus { get; set; }

        [XmlAttributeAttribute("plusTol")]
        public double PlusTol { get; set; }

        [XmlAttributeAttribute("minusTol")]
        public double MinusTol { get; set; }

        [XmlAttributeAttribute("x")]
        public double X { get; set; }

        [XmlAttributeAttribute("y")]
        public double Y { get; set; }
    }

    /// <summary>
    /// Inherits every HoleType attribute, so a layer hole is written with the same attribute set
    /// plus a Span child.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class LayerHoleType : HoleType
    {
        /// <summary>
        /// No XmlAttributeAttribute here, so Span is read and written as a child element named
        /// "Span", not as an attribute.
        /// </summary>
        public SpanType Span { get; set; }
    }

    public class RoleType
    {
        [XmlAttributeAttribute("id")]
        public string Id { get; set; }

        [XmlAttributeAttribute("roleFunction")]
        public RoleFunctionType RoleFunction { get; set; }

        [XmlAttributeAttribute("description")]
        public string Description { get; set; }
    }

    public class EntryColorType
    {
        [XmlAttributeAttribute("id")]
        public string Id { get; set; }

        /// <summary>
        /// Serialized as a child element named "Color" under the entry that carries the id
        /// attribute.
        /// </summary>
        public ColorType Color { get; set; }
    }

    public class EntryFillDescType
    {
        [XmlAttributeAttribute("id")]
        public string Id { get; set; }

        /// <summary>
        /// Child element "FillDesc". It is left null when the entry has no such element.
        /// </summary>
        public FillDescType FillDesc { get; set; }
    }

    public class EntryFontType
    {
        [XmlAttributeAttribute("id")]
        public string Id { get; set; }
    }

    public class TuningType
    {
        [XmlAttributeAttribute("value")]
        public string Value { get; set; }

        [XmlAttributeAttribute("comments")]
        public string Comments { get; set; }
    }

    public class PhyNetGroupType
    {
        [XmlAttributeAttribute("name")]
        public string Name { get; set; }
    }

    public class FileType
    {
        [XmlAttributeAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// Kept as text, so the checksum is passed through as written and never parsed as a number.
        /// </summary>
        [XmlAttributeAttribute("crc")]
        public string Crc { get; set; }
    }

    public class SoftwarePackageType
    {
        [XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [XmlAttributeAttribute("revision")]
        public string Revision { get; set; }

        [XmlAttributeAttribute("vendor")]
        public string Vendor { get; set; }
    }

    public class PadStackDefType
    {
        [XmlAttributeAttribute("name")]
        public string Name { get; set; }
    }

    public class MatDesType
    {
        [XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [XmlAttributeAttribute("layerRef")]
        public string LayerRef { get; set; }
    }

    public class ToolDesType
    {
        [XmlAttributeAttribute("name")]
        public string Name { get; set; }
    }

    public class DocDesType
    {
        [XmlAttributeAttribute("name")]
        public string Name { get; set; }

        [XmlAttributeAttribute("layerRef")]
        public string LayerRef { get; set; }
    }
}
