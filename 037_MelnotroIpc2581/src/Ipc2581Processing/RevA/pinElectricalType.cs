/*
 * Lists pin electrical kinds, written by member name. UNDEFINED is last, so the zero default is
 * ELECTRICAL.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum pinElectricalType {
        ELECTRICAL,
        MECHANICAL,
        UNDEFINED,
    }
}
