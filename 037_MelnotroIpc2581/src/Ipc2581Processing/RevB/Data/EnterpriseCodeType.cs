namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    using System.Xml.Serialization;

    /// <summary>
    /// DUNNS is spelled with a double N, as the schema and Rev A's enterpriseCodeType spell it.
    /// </summary>
    public enum EnterpriseCodeType {
        [XmlEnumAttribute("DUNNS")]
        Duns,
        [XmlEnumAttribute("CAGE")]
        Cage,
    }
}
