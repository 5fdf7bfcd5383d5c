/*
 * Lists dielectric list keys. Each member's XmlEnum holds the uppercase, underscored text that
 * XmlSerializer reads and writes, so the attribute strings, not the member names, must match the
 * schema. Other is value 6.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    using System.Xml.Serialization;

    public enum DielectricListType {
        [XmlEnumAttribute("DIELECTRIC_CONSTANT")]
        DielectricConstant,
        [XmlEnumAttribute("LOSS_TANGENT")]
        LossTangent,
        [XmlEnumAttribute("GLASS_TYPE")]
        GlassType,
        [XmlEnumAttribute("GLASS_STYLE")]
        GlassStyle,
        [XmlEnumAttribute("RESIN_CONTENT")]
        ResinContent,
        [XmlEnumAttribute("PROCESSABILITY_TEMP")]
        ProcessabilityTemp,
        [XmlEnumAttribute("OTHER")]
        Other,
    }
}
