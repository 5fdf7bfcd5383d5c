/*
 * Maps a certification as a status enum and a category enum, both always written.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Xml.Serialization;

    public class CertificationType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("certificationStatus")]
        public CertificationStatusType CertificationStatus { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("certificationCategory")]
        public CertificationCategoryType CertificationCategory { get; set; }
    }
}
