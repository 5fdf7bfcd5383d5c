/*
 * Lists pad usages, written by member name. NONE is last, so an unset field holds TERMINATION.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum padUsageType {
        TERMINATION,
        VIA,
        PLANE,
        MASK,
        TOOLING_HOLE,
        NONE,
    }
}
