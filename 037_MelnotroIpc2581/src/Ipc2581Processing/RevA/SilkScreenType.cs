/*
 * Maps a SilkScreen element as two unwrapped lists, Outline elements and Marking elements, each
 * written directly under SilkScreen.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable, DesignerCategory("code"), XmlRoot("SilkScreen", Namespace="http://webstds.ipc.org/2581", IsNullable=false), XmlType(Namespace="http://webstds.ipc.org/2581")]
    public class SilkScreenType
    {
        private MarkingType[] markingField;
        private OutlineType[] outlineField;

        /// <summary>
        /// Each outline becomes a sibling Outline element; a null array writes none.
        /// </summary>
        [XmlElement("Outline")]
        public OutlineType[] Outline
        {
            get
            {
                return this.outlineField;
            }
            set
            {
                this.outlineField = value;
            }
        }

        [XmlElement("Marking")]
        public MarkingType[] Marking
        {
            get
            {
                return this.markingField;
            }
            set
            {
                this.markingField = value;
            }
        }
    }
}
