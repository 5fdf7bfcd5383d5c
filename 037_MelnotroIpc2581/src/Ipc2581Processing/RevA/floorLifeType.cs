/*
 * Lists floor-life values, serialized by member name except where XmlEnum supplies text that a C#
 * identifier cannot hold.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum floorLifeType {
        UNLIMITED,
        /// <summary>
        /// Identifiers cannot start with a digit, so this member is Item1_YEAR while XmlEnum keeps
        /// 1_YEAR as the XML text; the members below follow the same pattern.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("1_YEAR")]
        Item1_YEAR,
        [System.Xml.Serialization.XmlEnumAttribute("4_WEEKS")]
        Item4_WEEKS,
        [System.Xml.Serialization.XmlEnumAttribute("168_HOURS")]
        Item168_HOURS,
        [System.Xml.Serialization.XmlEnumAttribute("72_HOURS")]
        Item72_HOURS,
        [System.Xml.Serialization.XmlEnumAttribute("48_HOURS")]
        Item48_HOURS,
        [System.Xml.Serialization.XmlEnumAttribute("24_HOURS")]
        Item24_HOURS,
        BAKE,
    }
}
