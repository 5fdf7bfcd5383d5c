using System.Runtime.Serialization;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// A board cutout described by one shape.
    /// </summary>
    [DataContract(Namespace= "http://www.melnotro.com/Designer.Mechatronic.Contracts")]
    public class BoardCutout : BoardObjectUnique
    {
        [DataMember]
        public GeometricShape Shape { get; set; }
        /// <summary>
        /// Not a DataMember, so it is not serialized.
        /// </summary>
        public int MultiHoleSketchId { get; set; }

        /// <summary>The component the cutout belongs to, as for holes (BoardCutAbstruct).</summary>
        public string AssociatedComponentDesignator { get; set; }

        /// <summary>Set by an MCAD add-in when the cutout's feature must be made again; not exchanged.</summary>
        [IgnoreDataMember]
        public bool NeedUpdate { get; set; }

        /// <summary>Set by an MCAD add-in when the cutout could not be applied to the model; not exchanged.</summary>
        [IgnoreDataMember]
        public bool NotApplied { get; set; }

        public override BoardObjectType ObjectType { get { return BoardObjectType.Cutout; } }

        public override BoardObject Clone()
        {
            // Shape is cloned without a null check, so a cutout without a shape throws here.
            var clone = new BoardCutout { Shape = Shape.Clone(), AssociatedComponentDesignator = AssociatedComponentDesignator };
            clone.AssignFrom(this);
            return clone;
        }
    }
}
