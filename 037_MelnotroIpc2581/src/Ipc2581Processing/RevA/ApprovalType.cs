/*
 * Serializable XML model of an IPC-2581 Approval element, which carries the approval time and a
 * person reference as attributes in the IPC-2581 namespace.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    [Serializable]
    [DesignerCategory("code")]
    [XmlRoot("Approval", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [XmlType(Namespace = "http://webstds.ipc.org/2581")]
    public class ApprovalType
    {
        [XmlAttribute("datetime")]
        public DateTime Datetime { get; set; }

        [XmlAttribute("personRef")]
        public string PersonRef { get; set; }
    }
}
