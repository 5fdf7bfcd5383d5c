/*
 * Names text attributes, serialized by member name.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum textAttributeName {
        bit,
        geometry,
        area_name,
        customer,
        comment,
        technology,
        eda_layers,
        /// <summary>
        /// string is a C# keyword, so the member is stringf while XmlEnum keeps string as the XML
        /// text.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("string")]
        stringf,
    }
}
