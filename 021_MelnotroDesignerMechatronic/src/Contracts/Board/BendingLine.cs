namespace Melnotro.Designer.Mechatronic
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using Melnotro.Designer.Mechatronic.Contracts;

    /// <summary>
    /// The line a flex region bends about; a board line like the split lines.
    /// </summary>
    [DataContract]
    public class BendingLine : BoardLine
    {
        public BendingLine(BoardPoint startPoint, BoardPoint endPoint) : base(startPoint, endPoint)
        {
        }

        protected BendingLine(BendingLine other) : base(other)
        {
            FoldIndex = other.FoldIndex;
            Radius = other.Radius;
            Angle = other.Angle;
            AffectedRegions = other.AffectedRegions?.ToList();
        }

        /// <summary>
        /// Order in which the bends are folded.
        /// </summary>
        [DataMember]
        public int FoldIndex { get; set; }

        /// <summary>
        /// Bend radius in board units.
        /// </summary>
        [DataMember]
        public double Radius { get; set; }

        /// <summary>
        /// Bend angle in degrees.
        /// </summary>
        [DataMember]
        public double Angle { get; set; }

        /// <summary>
        /// Names of the board regions the bend acts on.
        /// </summary>
        [DataMember]
        public List<string> AffectedRegions { get; set; }

        /// <summary>Adds the region to the regions the bend affects, once.</summary>
        public void AddRegion(string regionName)
        {
            if (AffectedRegions == null)
                AffectedRegions = new List<string>();
            if (!AffectedRegions.Contains(regionName))
                AffectedRegions.Add(regionName);
        }

        protected override object CloneCore()
        {
            return new BendingLine(this);
        }
    }
}
