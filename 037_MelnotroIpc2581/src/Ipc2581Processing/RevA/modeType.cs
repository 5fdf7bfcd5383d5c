/*
 * Lists mode values, written by member name. They use the same names as modRefType in another
 * order, so their numbers differ.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum modeType {
        DESIGN,
        FABRICATION,
        ASSEMBLY,
        TEST,
        FULL,
    }
}
