/*
 * Lists floor-life values. XmlType sets the schema namespace, and the XmlEnum text matches Rev A's
 * floorLifeType.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum FloorLifeType {
        [XmlEnumAttribute("UNLIMITED")]
        Unlimited,
        /// <summary>
        /// Identifiers cannot start with a digit, so members use an Item prefix while XmlEnum keeps
        /// texts such as 1_YEAR.
        /// </summary>
        [XmlEnumAttribute("1_YEAR")]
        Item1Year,
        [XmlEnumAttribute("4_WEEKS")]
        Item4Weeks,
        [XmlEnumAttribute("168_HOURS")]
        Item168Hours,
        [XmlEnumAttribute("72_HOURS")]
        Item72Hours,
        [XmlEnumAttribute("48_HOURS")]
        Item48Hours,
        [XmlEnumAttribute("24_HOURS")]
        Item24Hours,
        [XmlEnumAttribute("BAKE")]
        Bake,
    }
}
