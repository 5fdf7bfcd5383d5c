/*
 * Lists certification statuses, with uppercase XML text from XmlEnum. Alpha, value 0, is what an
 * unset field holds.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data {
    using System.Xml.Serialization;

    public enum CertificationStatusType {
        [XmlEnumAttribute("ALPHA")]
        Alpha,
        [XmlEnumAttribute("BETA")]
        Beta,
        [XmlEnumAttribute("CERTIFIED")]
        Certified,
        [XmlEnumAttribute("SELFTEST")]
        Selftest,
    }
}
