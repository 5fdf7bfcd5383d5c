/*
 * Lists net classes, written by member name. An unset field defaults to CLK, the first member.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum netClassType {
        CLK,
        FIXED,
        GROUND,
        SIGNAL,
        POWER,
        UNUSED,
    }
}
