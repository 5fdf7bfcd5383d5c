/*
 * Maps an Approval element holding a timestamp and the person reference that approved.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Xml.Serialization;

    public class ApprovalType
    {
        /// <summary>
        /// A non-nullable DateTime is always written; an unset value serializes as the minimum
        /// DateTime.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute("datetime")]
        public System.DateTime Datetime { get; set; }

        [System.Xml.Serialization.XmlAttributeAttribute("personRef")]
        public string PersonRef { get; set; }
    }
}
