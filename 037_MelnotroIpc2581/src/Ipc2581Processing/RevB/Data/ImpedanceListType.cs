/*
 * Lists impedance list keys. XmlEnum maps RefPlaneLayerId to REF_PLANE_LAYER_ID and the other
 * members to their uppercase names, which is the text XmlSerializer matches.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    using System.Xml.Serialization;

    public enum ImpedanceListType {
        [XmlEnumAttribute("IMPEDANCE")]
        Impedance,
        [XmlEnumAttribute("LINEWIDTH")]
        Linewidth,
        [XmlEnumAttribute("SPACING")]
        Spacing,
        [XmlEnumAttribute("REF_PLANE_LAYER_ID")]
        RefPlaneLayerId,
        [XmlEnumAttribute("OTHER")]
        Other,
    }
}
