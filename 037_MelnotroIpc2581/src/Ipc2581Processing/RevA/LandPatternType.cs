/*
 * Maps a LandPattern element as two unwrapped lists, one of Pad elements and one of Target
 * elements, both placed directly under LandPattern.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable, DesignerCategory("code"), XmlRoot("LandPattern", Namespace="http://webstds.ipc.org/2581", IsNullable=false), XmlType(Namespace="http://webstds.ipc.org/2581")]
    public class LandPatternType
    {
        private PadType[] padField;
        private TargetType[] targetField;

        /// <summary>
        /// Each array entry becomes its own sibling Pad element. A null array writes nothing, and
        /// an empty document section reads back as null.
        /// </summary>
        [XmlElement("Pad")]
        public PadType[] Pad
        {
            get
            {
                return this.padField;
            }
            set
            {
                this.padField = value;
            }
        }

        [XmlElement("Target")]
        public TargetType[] Target
        {
            get
            {
                return this.targetField;
            }
            set
            {
                this.targetField = value;
            }
        }
    }
}
