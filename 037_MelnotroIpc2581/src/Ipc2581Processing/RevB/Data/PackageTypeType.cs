/*
 * Lists the package kinds a component can be given when RevB XML is read or written through
 * XmlSerializer. Each member carries an XmlEnum attribute with the exact upper-case text that
 * appears in the XML, so the C# member name and the XML token are independent. Renaming a member
 * leaves files unchanged, while editing an attribute string changes what is accepted and emitted.
 * XmlSerializer matches these texts exactly, and a token with no matching member makes
 * deserialization fail rather than fall back to Other.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    /// <summary>
    /// No member has an explicit number, so values run from 0 in declaration order up to 48 for
    /// Other. Inserting or reordering members shifts every later value, which leaves the XML text
    /// intact but changes any stored or cast integer. default(PackageTypeType) is AxialLeaded, so a
    /// field that is never assigned reads as that kind.
    /// </summary>
    public enum PackageTypeType {
        [System.Xml.Serialization.XmlEnumAttribute("AXIAL_LEADED")]
        AxialLeaded,
        
        [System.Xml.Serialization.XmlEnumAttribute("BARE_DIE")]
        BareDie,
        
        [System.Xml.Serialization.XmlEnumAttribute("CERAMIC_BGA")]
        CeramicBga,
        
        [System.Xml.Serialization.XmlEnumAttribute("CERAMIC_DIP")]
        CeramicDip,
        
        [System.Xml.Serialization.XmlEnumAttribute("CERAMIC_FLATPACK")]
        CeramicFlatpack,
        
        [System.Xml.Serialization.XmlEnumAttribute("CERAMIC_QUAD_FLATPACK")]
        CeramicQuadFlatpack,
        
        [System.Xml.Serialization.XmlEnumAttribute("CERAMIC_SIP")]
        CeramicSip,
        
        [System.Xml.Serialization.XmlEnumAttribute("CHIP")]
        Chip,
        
        [System.Xml.Serialization.XmlEnumAttribute("CHIP_SCALE")]
        ChipScale,
        
        [System.Xml.Serialization.XmlEnumAttribute("CHOKE_SWITCH_SM")]
        ChokeSwitchSm,
        
        [System.Xml.Serialization.XmlEnumAttribute("COIL")]
        Coil,
        
        [System.Xml.Serialization.XmlEnumAttribute("CONNECTOR_SM")]
        ConnectorSm,
        
        [System.Xml.Serialization.XmlEnumAttribute("CONNECTOR_TH")]
        ConnectorTh,
        
        [System.Xml.Serialization.XmlEnumAttribute("EMBEDDED")]
        Embedded,
        
        [System.Xml.Serialization.XmlEnumAttribute("FLIPCHIP")]
        Flipchip,
        
        [System.Xml.Serialization.XmlEnumAttribute("HERMETIC_HYBRED")]
        HermeticHybred,
        
        [System.Xml.Serialization.XmlEnumAttribute("LEADLESS_CERAMIC_CHIP_CARRIER")]
        LeadlessCeramicChipCarrier,
        
        [System.Xml.Serialization.XmlEnumAttribute("MCM")]
        Mcm,
        
        [System.Xml.Serialization.XmlEnumAttribute("MELF")]
        Melf,
        
        /// <summary>
        /// Sits between Melf and Molded, so its underlying value is 19; XML text FINEPITCH_BGA
        /// deserializes to this member and is written back as the same text.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("FINEPITCH_BGA")]
        FinepitchBga,
        
        [System.Xml.Serialization.XmlEnumAttribute("MOLDED")]
        Molded,
        
        [System.Xml.Serialization.XmlEnumAttribute("NETWORK")]
        Network,
        
        [System.Xml.Serialization.XmlEnumAttribute("PGA")]
        Pga,
        
        [System.Xml.Serialization.XmlEnumAttribute("PLASTIC_BGA")]
        PlasticBga,
        
        [System.Xml.Serialization.XmlEnumAttribute("PLASTIC_CHIP_CARRIER")]
        PlasticChipCarrier,
        
        [System.Xml.Serialization.XmlEnumAttribute("PLASTIC_DIP")]
        PlasticDip,
        
        [System.Xml.Serialization.XmlEnumAttribute("PLASTIC_SIP")]
        PlasticSip,
        
        [System.Xml.Serialization.XmlEnumAttribute("POWER_TRANSISTOR")]
        PowerTransistor,
        
        [System.Xml.Serialization.XmlEnumAttribute("RADIAL_LEADED")]
        RadialLeaded,
        
        [System.Xml.Serialization.XmlEnumAttribute("RECTANGULAR_QUAD_FLATPACK")]
        RectangularQuadFlatpack,
        
        [System.Xml.Serialization.XmlEnumAttribute("RELAY_SM")]
        RelaySm,
        
        [System.Xml.Serialization.XmlEnumAttribute("RELAY_TH")]
        RelayTh,
        
        /// <summary>
        /// Tokens that mix letters and digits, such as SOD123, map to members like Sod123, whose
        /// value here is 32; only the attribute string is compared against the XML.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("SOD123")]
        Sod123,
        
        [System.Xml.Serialization.XmlEnumAttribute("SOIC")]
        Soic,
        
        [System.Xml.Serialization.XmlEnumAttribute("SOJ")]
        Soj,
        
        [System.Xml.Serialization.XmlEnumAttribute("SOPIC")]
        Sopic,
        
        [System.Xml.Serialization.XmlEnumAttribute("SOT143")]
        Sot143,
        
        [System.Xml.Serialization.XmlEnumAttribute("SOT23")]
        Sot23,
        
        [System.Xml.Serialization.XmlEnumAttribute("SOT52")]
        Sot52,
        
        [System.Xml.Serialization.XmlEnumAttribute("SOT89")]
        Sot89,
        
        [System.Xml.Serialization.XmlEnumAttribute("SQUARE_QUAD_FLATPACK")]
        SquareQuadFlatpack,
        
        [System.Xml.Serialization.XmlEnumAttribute("SSOIC")]
        Ssoic,
        
        [System.Xml.Serialization.XmlEnumAttribute("SWITCH_TH")]
        SwitchTh,
        
        [System.Xml.Serialization.XmlEnumAttribute("TANTALUM")]
        Tantalum,
        
        [System.Xml.Serialization.XmlEnumAttribute("TO_TYPE")]
        ToType,
        
        [System.Xml.Serialization.XmlEnumAttribute("TRANSFORMER")]
        Transformer,
        
        [System.Xml.Serialization.XmlEnumAttribute("TRIMPOT_SM")]
        TrimpotSm,
        
        [System.Xml.Serialization.XmlEnumAttribute("TRIMPOT_TH")]
        TrimpotTh,
        
        /// <summary>
        /// Other is the last member, value 48, and is chosen only when the XML literally says
        /// OTHER; nothing here maps unknown tokens onto it.
        /// </summary>
        [System.Xml.Serialization.XmlEnumAttribute("OTHER")]
        Other,
    }
}
