/*
 * Records repair information as text and whether welds are permitted. An absent flag reads as
 * false.
 */
using System.Xml.Serialization;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    public class ModificationType
    {
        [XmlAttributeAttribute("repairInfo")]
        public string RepairInfo { get; set; }

        [XmlAttributeAttribute("weldsPermitted")]
        public bool WeldsPermitted { get; set; }
    }
}
