/*
 * Lists exposure states, serialized by member name. COVERED is a separate value from
 * COVERED_PRIMARY and COVERED_SECONDARY.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum exposureType {
        EXPOSED,
        COVERED_PRIMARY,
        COVERED_SECONDARY,
        COVERED,
    }
}
