namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    using System.Xml.Serialization;

    /// <summary>
    /// This version writes DUNS with one N, unlike the older DUNNS value, so the two do not match.
    /// </summary>
    public enum EnterpriseCodeType {
        [XmlEnumAttribute("DUNS")]
        Duns,
        [XmlEnumAttribute("CAGE")]
        Cage,
    }
}
