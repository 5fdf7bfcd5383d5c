using System.Runtime.Serialization;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// A drilled hole; Size holds the slot or square extents in X and Y, Diameter the round size.
    /// </summary>
    [DataContract(Namespace = "http://www.melnotro.com/Designer.Mechatronic.Contracts")]
    public class BoardHole : BoardCutAbstruct
    {
        [DataMember]
        public HoleType HoleType { get; set; }

        [DataMember]
        public int Diameter { get; set; }

        [DataMember]
        public BoardPoint Size { get; set; }

        [DataMember]
        public bool IsPlated { get; set; }

        /// <summary>Counterbore or countersink of the hole and the side it opens on; None for a plain hole.</summary>
        [DataMember]
        public CounterType CounterType { get; set; }

        /// <summary>Diameter of the counterbore or countersink (board units).</summary>
        [DataMember]
        public int CounterSize { get; set; }

        /// <summary>Depth of the counterbore (board units).</summary>
        [DataMember]
        public int CounterDepth { get; set; }

        /// <summary>Angle of the countersink in degrees.</summary>
        [DataMember]
        public double CounterAngle { get; set; }

        public bool HasCounterbore => CounterType == CounterType.CounterboreTop || CounterType == CounterType.CounterboreBottom;

        public bool HasCountersink => CounterType == CounterType.CountersinkTop || CounterType == CounterType.CountersinkBottom;

        /// <summary>The counter opens on the board's top side.</summary>
        public bool IsOnTop => CounterType == CounterType.CounterboreTop || CounterType == CounterType.CountersinkTop;

        /// <summary>Set by an MCAD add-in when the hole's feature must be made again; not exchanged.</summary>
        [IgnoreDataMember]
        public bool NeedUpdate { get; set; }

        [DataMember]
        public override string OriginalDesignator { get; set; }

        [DataMember]
        public override string UniqueID { get; set; }

        /// <summary>
        /// The host pad the hole was read from; not serialized.
        /// </summary>
        [IgnoreDataMember]
        public object Pad { get; set; }

        public int MultiHoleSketchId { get; set; }

        /// <summary>
        /// The designator the hole is known by on the board: its own, or the original one when it
        /// has none.
        /// </summary>
        public string ActualDesignator => string.IsNullOrEmpty(Designator) ? OriginalDesignator : Designator;

        /// <summary>
        /// The actual designator made unique by the hole's UniqueID when it has one (designators
        /// of holes can repeat); the IDX export builds the hole's object ids from it.
        /// </summary>
        public string ExtendedDesignator => string.IsNullOrEmpty(UniqueID) ? ActualDesignator : ActualDesignator + "_" + UniqueID;

        public override BoardObjectType ObjectType => BoardObjectType.Hole;

        public override BoardObject Clone()
        {
            var clone = new BoardHole
            {
                HoleType = HoleType,
                Diameter = Diameter,
                Size = Size,
                IsPlated = IsPlated,
                CounterType = CounterType,
                CounterSize = CounterSize,
                CounterDepth = CounterDepth,
                CounterAngle = CounterAngle,
                OriginalDesignator = OriginalDesignator,
                UniqueID = UniqueID,
                Pad = Pad,
                MultiHoleSketchId = MultiHoleSketchId,
                AssociatedComponentDesignator = AssociatedComponentDesignator
            };
            clone.AssignFrom(this);
            return clone;
        }
    }
}
