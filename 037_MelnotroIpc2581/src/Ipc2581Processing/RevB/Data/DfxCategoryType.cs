/*
 * Lists DFX categories whose XmlEnum text matches the names in Rev A's dfxCategoryType, though the
 * two enums remain separate types.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    using System.Xml.Serialization;

    public enum DfxCategoryType {
        [XmlEnumAttribute("COMPONENT")]
        Component,
        [XmlEnumAttribute("BOARDFAB")]
        Boardfab,
        [XmlEnumAttribute("ASSEMBLY")]
        Assembly,
        [XmlEnumAttribute("TESTING")]
        Testing,
        [XmlEnumAttribute("DATAQUALITY")]
        Dataquality,
    }
}
