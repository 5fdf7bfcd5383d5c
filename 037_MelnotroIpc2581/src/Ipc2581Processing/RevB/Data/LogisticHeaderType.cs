/*
 * Binds a logistic header element to arrays of role, enterprise and person entries. Each array is
 * read from repeated child elements named in the singular, with no wrapper elements.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    public class LogisticHeaderType
    {
        [XmlElementAttribute("Role")]
        public RoleType[] Roles { get; set; }

        [XmlElementAttribute("Enterprise")]
        public EnterpriseType[] Enterprises { get; set; }

        [XmlElementAttribute("Person")]
        public PersonType[] Persons { get; set; }
    }
}
