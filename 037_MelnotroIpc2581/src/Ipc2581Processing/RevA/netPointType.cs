/*
 * Lists net point positions, END or MIDDLE, written by member name. END is the zero default.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum netPointType {
        END,
        MIDDLE,
    }
}
