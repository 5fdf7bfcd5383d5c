/*
 * Lists package kinds, written by member name. The names must match the schema text exactly, since
 * XmlSerializer compares the text character for character.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA {
    using System.Xml.Serialization;

    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webstds.ipc.org/2581")]
    public enum packageTypeType {
        AXIAL_LEADED,
        BARE_DIE,
        CERAMIC_BGA,
        CERAMIC_DIP,
        CERAMIC_FLATPACK,
        CERAMIC_QUAD_FLATPACK,
        CERAMIC_SIP,
        CHIP,
        CHIP_SCALE,
        CHOKE_SWITCH_SM,
        COIL,
        CONNECTOR_SM,
        CONNECTOR_TH,
        EMBEDDED,
        FLIPCHIP,
        HERMETIC_HYBRED,
        LEADLESS_CERAMIC_CHIP_CARRIER,
        MCM,
        MELF,
        /// <summary>
        /// FINEPITCH_BGA is out of alphabetical order. Its numeric value is its position, 19, so
        /// moving it renumbers the members after it.
        /// </summary>
        FINEPITCH_BGA,
        MOLDED,
        NETWORK,
        PGA,
        PLASTIC_BGA,
        PLASTIC_CHIP_CARRIER,
        PLASTIC_DIP,
        PLASTIC_SIP,
        POWER_TRANSISTOR,
        RADIAL_LEADED,
        RECTANGULAR_QUAD_FLATPACK,
        RELAY_SM,
        RELAY_TH,
        SOD123,
        SOIC,
        SOJ,
        SOPIC,
        SOT143,
        SOT23,
        SOT52,
        SOT89,
        SQUARE_QUAD_FLATPACK,
        SSOIC,
        SWITCH_TH,
        TANTALUM,
        TO_TYPE,
        TRANSFORMER,
        TRIMPOT_SM,
        TRIMPOT_TH,
        /// <summary>
        /// OTHER is last, so an unset field holds AXIAL_LEADED, value 0, rather than OTHER.
        /// </summary>
        OTHER,
    }
}
