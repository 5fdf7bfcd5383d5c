/*
 * Lists DFX categories that XmlSerializer reads and writes as the member names themselves, in the
 * schema namespace given by XmlType.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum dfxCategoryType {
        COMPONENT,
        BOARDFAB,
        ASSEMBLY,
        TESTING,
        DATAQUALITY,
    }
}
