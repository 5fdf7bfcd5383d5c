/*
 * Lists BOM categories. XmlEnum supplies the uppercase XML text, so changing an attribute string,
 * not a member name, changes what is read and written.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    using System.Xml.Serialization;

    public enum BomCategoryType {
        [XmlEnumAttribute("ELECTRICAL")]
        Electrical,
        [XmlEnumAttribute("PROGRAMMABLE")]
        Programmable,
        [XmlEnumAttribute("MECHANICAL")]
        Mechanical,
        [XmlEnumAttribute("MATERIAL")]
        Material,
        [XmlEnumAttribute("DOCUMENT")]
        Document,
    }
}
