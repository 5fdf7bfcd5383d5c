/*
 * Maps a StepRepeat element, which places a referenced step on an nx by ny grid starting at x, y
 * with spacing dx, dy, rotated by angle and optionally mirrored. All attributes use
 * auto-properties with explicit names. Every value attribute is always written, and StepRef is
 * omitted only when null.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevA
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Serialization;

    [Serializable, DesignerCategory("code"), XmlRoot("StepRepeat", Namespace="http://webstds.ipc.org/2581", IsNullable=false), XmlType(Namespace="http://webstds.ipc.org/2581")]
    public class StepRepeatType
    {
        [XmlAttribute("stepRef")]
        public string StepRef { get; set; }

        [XmlAttribute(AttributeName = "x")]
        public double X { get; set; }

        [XmlAttribute(AttributeName = "y")]
        public double Y { get; set; }

        /// <summary>
        /// NX and NY are integer counts; for example nx=3, ny=2 describes six placements.
        /// </summary>
        [XmlAttribute(AttributeName = "nx")]
        public int NX { get; set; }

        [XmlAttribute(AttributeName = "ny")]
        public int NY { get; set; }

        [XmlAttribute(AttributeName = "dx")]
        public double DX { get; set; }

        [XmlAttribute(AttributeName = "dy")]
        public double DY { get; set; }

        [XmlAttribute(AttributeName = "angle")]
        public double Angle { get; set; }

        [XmlAttribute(AttributeName = "mirror")]
        public bool Mirror { get; set; }
    }
}
