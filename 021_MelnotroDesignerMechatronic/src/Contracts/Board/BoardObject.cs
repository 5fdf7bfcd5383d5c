using System.Runtime.Serialization;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Base of every placed board object (component, hole, cutout, area): a designator, a location
    /// and a rotation in degrees. Subclasses clone themselves and copy these fields through
    /// AssignFrom.
    /// </summary>
    [DataContract(Namespace = "http://www.melnotro.com/Designer.Mechatronic.Contracts")]
    public abstract class BoardObject
    {
        [DataMember]
        public string Designator { get; set; }

        [DataMember]
        public BoardPoint Location { get; set; }

        [DataMember]
        public double Rotation { get; set; }

        public abstract BoardObjectType ObjectType { get; }

        public abstract BoardObject Clone();

        protected virtual void AssignFrom(BoardObject other)
        {
            Designator = other.Designator;
            Location = other.Location;
            Rotation = other.Rotation;
        }
    }
}
