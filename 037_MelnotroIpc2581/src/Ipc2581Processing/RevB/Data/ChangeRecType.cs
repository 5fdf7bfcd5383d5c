/*
 * Maps one change record: a timestamp, the person and application that made the change, a change
 * text and repeated approvals.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Xml.Serialization;

    public class ChangeRecType
    {
        [System.Xml.Serialization.XmlAttributeAttribute("datetime")]
        public System.DateTime Datetime { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("personRef")]
        public string PersonRef { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("application")]
        public string Application { get; set; }
        
        [System.Xml.Serialization.XmlAttributeAttribute("change")]
        public string Change { get; set; }

        /// <summary>
        /// Approvals are written as repeated Approval children directly inside the record, with no
        /// wrapper element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Approval")]
        public ApprovalType[] Approval { get; set; }
    }
}
