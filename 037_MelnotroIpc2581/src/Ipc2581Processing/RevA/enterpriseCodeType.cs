/*
 * Lists enterprise code kinds. XmlSerializer writes the member name, so DUNNS and CAGE are the XML
 * text.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum enterpriseCodeType {
        DUNNS,
        CAGE,
    }
}
