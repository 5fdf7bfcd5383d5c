/*
 * Lists backdrill list keys. XmlEnum maps each PascalCase member to uppercase, underscored XML
 * text, so renaming a member leaves the XML unchanged.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    using System.Xml.Serialization;

    public enum BackdrillListType {
        [XmlEnumAttribute("START_LAYER")]
        StartLayer,
        [XmlEnumAttribute("MUST_NOT_CUT_LAYER")]
        MustNotCutLayer,
        [XmlEnumAttribute("MAX_STUB_LENGTH")]
        MaxStubLength,
        [XmlEnumAttribute("OTHER")]
        Other,
    }
}
