/*
 * Board area with a shape, a placement, a lock flag and five routing restriction flags, copied
 * member by member by Clone.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    public class BoardArea: BoardObject
    {
        public BoardComponentPlacement Placement { get; set; }

        public GeometricShape Shape { get; set; }

        public bool RestrictsVia { get; set; }
        public bool RestrictsTrack { get; set; }
        public bool RestrictsCopper { get; set; }
        public bool RestrictsSMDPad { get; set; }
        public bool RestrictsTHPad { get; set; }

        public string Comment { get; set; }
        public string UniqueID { get; set; }

        public override BoardObjectType ObjectType => BoardObjectType.BoardArea;

        /// <summary>
        /// True when at least one of the five restriction flags is set; IsLocked plays no part.
        /// </summary>
        public bool IsRestriction => RestrictsCopper || RestrictsSMDPad || RestrictsTHPad || RestrictsTrack || RestrictsVia;
        public bool IsLocked { get; set; }

        /// <summary>
        /// Shape is duplicated through its own Clone, so it must be non-null. The other properties
        /// are assigned as they are, and AssignFrom(this) is then applied to the copy.
        /// </summary>
        public override BoardObject Clone()
        {
            var cloneObj = new BoardArea
            {
                Placement = Placement,
                Shape = Shape.Clone(),
                RestrictsCopper = RestrictsCopper,
                RestrictsSMDPad = RestrictsSMDPad,
                RestrictsTHPad =  RestrictsTHPad,
                RestrictsTrack = RestrictsTrack,
                RestrictsVia = RestrictsVia,
                Comment = Comment,
                UniqueID = UniqueID,
                IsLocked = IsLocked,
            };

            cloneObj.AssignFrom(this);

            return cloneObj;
        }
    }
}
