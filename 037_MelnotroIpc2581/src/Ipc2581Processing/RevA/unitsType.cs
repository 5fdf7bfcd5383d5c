/*
 * Lists unit systems, written by member name. An unset field means MILLIMETER, value 0.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum unitsType {
        MILLIMETER,
        MICRON,
        INCH,
    }
}
