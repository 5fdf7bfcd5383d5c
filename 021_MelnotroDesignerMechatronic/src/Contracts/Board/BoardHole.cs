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
