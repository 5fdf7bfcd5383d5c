/*
 * Root XML model of an IPC-2581 document, holding the content, logistic header, history, BOM, ECAD
 * and AVL sections plus a revision attribute.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    [Serializable]
    [XmlRoot("IPC-2581", Namespace = "http://webstds.ipc.org/2581", IsNullable = false)]
    [DesignerCategory("code")]
    [XmlType(TypeName = "IPC-2581Type", Namespace = "http://webstds.ipc.org/2581")]
    public class IPC2581Data
    {
        public ContentType Content { get; set; }

        public LogisticHeaderType LogisticHeader { get; set; }

        public HistoryRecordType HistoryRecord { get; set; }
        /// <summary>
        /// Each BOM is written as its own Bom element directly under the root, with no wrapping
        /// list element.
        /// </summary>
        [XmlElement("Bom")]
        public List<BomType> Boms { get; set; }

        public EcadType Ecad { get; set; }

        public AvlType Avl { get; set; }

        [XmlAttribute("revision")]
        public string Revision { get; set; }
    }
}
