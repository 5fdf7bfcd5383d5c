/*
 * Maps an assembly drawing as one outline plus repeated Marking children.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Xml.Serialization;

    public class AssemblyDrawingType
    {
        public OutlineType Outline { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute("Marking")]
        public MarkingType[] Marking { get; set; }
    }
}
