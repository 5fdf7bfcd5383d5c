/*
 * Lists drill kinds, serialized by member name. An unset drillType field holds 0, which is
 * CARBIDE.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum drillType {
        CARBIDE,
        ROUTER,
        LASER,
        FLATNOSE,
        EXTENSION,
    }
}
