/*
 * Lists general list keys. XmlEnum supplies the uppercase XML text. Electrical, value 0, is the
 * default when unset, and Other is value 5.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    using System.Xml.Serialization;

    public enum GeneralListType {
        [XmlEnumAttribute("ELECTRICAL")]
        Electrical,
        [XmlEnumAttribute("THERMAL")]
        Thermal,
        [XmlEnumAttribute("MATERIAL")]
        Material,
        [XmlEnumAttribute("INSTRUCTION")]
        Instruction,
        [XmlEnumAttribute("STANDARD")]
        Standard,
        [XmlEnumAttribute("OTHER")]
        Other,
    }
}
