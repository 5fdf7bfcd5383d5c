/*
 * Holds one person entry of the logistic header as attributes: name, title, contact fields, an
 * optional public key, and an enterprise and role referred to by name.
 */
using System.Diagnostics;
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    [DebuggerDisplay("{Name}")]
    public class PersonType
    {
        [XmlAttributeAttribute("name")]
        public string Name { get; set; }

        /// <summary>
        /// The enterprise is linked only by this text, and no EnterpriseType object is attached
        /// here.
        /// </summary>
        [XmlAttributeAttribute("enterpriseRef")]
        public string EnterpriseRef { get; set; }

        [XmlAttributeAttribute("title")]
        public string Title { get; set; }

        [XmlAttributeAttribute("email")]
        public string Email { get; set; }

        [XmlAttributeAttribute("phone")]
        public string Phone { get; set; }

        [XmlAttributeAttribute("fax")]
        public string Fax { get; set; }

        [XmlAttributeAttribute("mailstop")]
        public string Mailstop { get; set; }

        /// <summary>
        /// The key bytes are written as base64 text inside the attribute and decoded back into
        /// bytes on reading.
        /// </summary>
        [XmlAttributeAttribute("publicKey", DataType = "base64Binary")]
        public byte[] PublicKey { get; set; }

        [XmlAttributeAttribute("roleRef")]
        public string RoleRef { get; set; }
    }
}
