/*
 * Lists CAD pin kinds, with uppercase XML text set by XmlEnum. Thru is the zero default.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    using System.Xml.Serialization;

    public enum CadPinType {
        [XmlEnumAttribute("THRU")]
        Thru,
        [XmlEnumAttribute("BLIND")]
        Blind,
        [XmlEnumAttribute("SURFACE")]
        Surface,
    }
}
