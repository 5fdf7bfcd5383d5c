/*
 * Lists compliance list keys. XmlEnum maps PascalCase members, such as ConflictMinerals, to texts
 * such as CONFLICT_MINERALS, the text XmlSerializer uses. Other is the last value.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    using System.Xml.Serialization;

    public enum ComplianceListType {
        [XmlEnumAttribute("ROHS")]
        Rohs,
        [XmlEnumAttribute("CONFLICT_MINERALS")]
        ConflictMinerals,
        [XmlEnumAttribute("WEEE")]
        Weee,
        [XmlEnumAttribute("REACH")]
        Reach,
        [XmlEnumAttribute("HALOGEN_FREE")]
        HalogenFree,
        [XmlEnumAttribute("OTHER")]
        Other,
    }
}
