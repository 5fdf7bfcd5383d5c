/*
 * Lists exposure states. XmlEnum maps CoveredPrimary and CoveredSecondary to their underscored XML
 * text, while Covered stays a separate value.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    using System.Xml.Serialization;

    public enum ExposureType {
        [XmlEnumAttribute("EXPOSED")]
        Exposed,
        [XmlEnumAttribute("COVERED_PRIMARY")]
        CoveredPrimary,
        [XmlEnumAttribute("COVERED_SECONDARY")]
        CoveredSecondary,
        [XmlEnumAttribute("COVERED")]
        Covered,
    }
}
