/*
 * Lists measurement locations, written by member name. LAMINATE is value 0 and the default when
 * unset.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum whereMeasuredType {
        LAMINATE,
        METAL,
        MASK,
        OTHER,
    }
}
