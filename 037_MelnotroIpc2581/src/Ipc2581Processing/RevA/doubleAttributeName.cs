/*
 * Names double-valued attributes. The lowercase, underscored member names are the exact XML text,
 * so they cannot be recased.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum doubleAttributeName {
        pitch,
        board_thickness,
        layer_dielectric,
    }
}
