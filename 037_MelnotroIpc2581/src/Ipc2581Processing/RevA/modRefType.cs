/*
 * Lists module reference scopes, written by member name. FULL is first and therefore the zero
 * default.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum modRefType {
        FULL,
        ASSEMBLY,
        FABRICATION,
        TEST,
        DESIGN,
    }
}
