/*
 * Lists thermal shapes, written by member name. The members match donutShapeType, but the two
 * types still need converting between them.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum thermalShapeType {
        ROUND,
        SQUARE,
        HEXAGON,
        OCTAGON,
    }
}
