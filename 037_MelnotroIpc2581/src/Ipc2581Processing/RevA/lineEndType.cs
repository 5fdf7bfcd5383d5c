/*
 * Lists line-end styles, written by member name. NONE is value 0, which is what an unset field
 * holds.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum lineEndType {
        NONE,
        ROUND,
        SQUARE,
    }
}
