using System.Linq;
using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mcad.NXAddIn.Design
{
    /// <summary>
    /// Maps design change items to the board holes and cutouts they carry, and splits edits into
    /// separate old and new display items for previewing.
    /// </summary>
    public static class DesignChangeItemUtils
    {
        /// <summary>
        /// Returns null for any item that is not a cutout or whose change type carries no cutout;
        /// Sweep is not handled here, unlike for holes.
        /// </summary>
        public static BoardCutout GetBoardCutoutFromChange(this DesignChangeItem change)
        {
            if (change.ObjectType != DataChangeObjectType.BoardCutout)
            {
                return null;
            }

            // The detection gives an added or removed cutout, and a reshaped one as it was, in BoardObject, as do the
            // display items produced by TransformCutoutChange.
            switch (change.ChangeType)
            {
                case DataChangeType.Add:
                case DataChangeType.Removed:
                case DataChangeType.ShapeChanged:
                case DataChangeType.DisplayNew:
                    return change.BoardObject as BoardCutout;
                case DataChangeType.DisplayOld:
                    return change.BoardObject as BoardCutout;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Same mapping as for cutouts, with Sweep also resolving to the new object.
        /// </summary>
        public static BoardHole GetBoardHoleFromChange(this DesignChangeItem change)
        {
            if (change.ObjectType != DataChangeObjectType.BoardHole)
            {
                return null;
            }

            switch (change.ChangeType)
            {
                case DataChangeType.Sweep:
                    return change.NewObject as BoardHole;
                case DataChangeType.Add:
                case DataChangeType.Removed:
                case DataChangeType.ShapeChanged:
                case DataChangeType.DisplayNew:
                    return change.BoardObject as BoardHole;
                case DataChangeType.DisplayOld:
                    return change.BoardObject as BoardHole;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Expands a move or a shape change into a DisplayOld item for BoardObject (the hole as it was) followed by a
        /// DisplayNew item for the hole in the board data; other change types pass through unchanged and non-hole
        /// items yield nothing.
        /// </summary>
        public static IEnumerable<DesignChangeItem> TransformHoleChange(this DesignChangeItem change, IDesignData boardData)
        {
            if (change.ObjectType != DataChangeObjectType.BoardHole)
            {
                yield break;
            }

            switch (change.ChangeType)
            {
                case DataChangeType.Move:
                case DataChangeType.ShapeChanged:
                    BoardHole oldHole = change.BoardObject as BoardHole;
                    // The UniqueID is copied so that old and new previews can be matched back to
                    // the same hole.
                    yield return new DesignChangeItem()
                    {
                        ObjectDesignator = oldHole.OriginalDesignator,
                        ObjectType = DataChangeObjectType.BoardHole,
                        AssociatedComponentDesignator = oldHole.AssociatedComponentDesignator,
                        BoardObject = oldHole,
                        ChangeType = DataChangeType.DisplayOld,
                        UniqueID = oldHole.UniqueID
                    };
                    BoardHole newHole = boardData.GetBoardObjectByDesignator(change.ObjectDesignator, change.UniqueID) as BoardHole;
                    yield return new DesignChangeItem() 
                    { 
                        ObjectDesignator = newHole.OriginalDesignator, 
                        ObjectType = DataChangeObjectType.BoardHole, 
                        BoardObject = newHole, 
                        AssociatedComponentDesignator = newHole.AssociatedComponentDesignator,
                        ChangeType = DataChangeType.DisplayNew,
                        UniqueID = newHole.UniqueID
                    };
                    break;
                default:
                    yield return change;
                    break;
            }
        }

        /// <summary>
        /// Cutout counterpart of TransformHoleChange; these items carry no UniqueID, so they are
        /// matched by designator only.
        /// </summary>
        public static IEnumerable<DesignChangeItem> TransformCutoutChange(this DesignChangeItem change, IDesignData boardData)
        {
            if (change.ObjectType != DataChangeObjectType.BoardCutout)
            {
                yield break;
            }

            switch (change.ChangeType)
            {
                case DataChangeType.Move:
                case DataChangeType.ShapeChanged:
                    BoardCutout oldShape = change.BoardObject as BoardCutout;
                    yield return new DesignChangeItem() 
                    { 
                        ObjectDesignator = oldShape.Designator, 
                        ObjectType = DataChangeObjectType.BoardCutout, 
                        BoardObject = oldShape, 
                        ChangeType = DataChangeType.DisplayOld, 
                        AssociatedComponentDesignator = oldShape.AssociatedComponentDesignator
                    };
                    BoardCutout newShape = boardData.GetBoardObjectByDesignator(change.ObjectDesignator) as BoardCutout;
                    yield return new DesignChangeItem() 
                    { ObjectDesignator = newShape.Designator, 
                        ObjectType = DataChangeObjectType.BoardCutout, 
                        BoardObject = newShape, 
                        ChangeType = DataChangeType.DisplayNew,
                        AssociatedComponentDesignator = newShape.AssociatedComponentDesignator
                    };
                    break;
                default:
                    yield return change;
                    break;
            }
        }

        /// <summary>
        /// Layer changes (board or collaboration copper layers) of a silkscreen (overlay) layer, by the layer's
        /// platform id in the change's new or old object.
        /// </summary>
        public static IEnumerable<DesignChangeItem> GetSilkscreenLayerChanges(this IEnumerable<DesignChangeItem> changes)
        {
            return changes.Where(c => (c.ObjectType == DataChangeObjectType.Layer || c.ObjectType == DataChangeObjectType.CopperCollaborationLayer)
                && new[] { c.NewObject, c.OldObject }.OfType<BoardCopperLayer>().Any(l => BoardCopperLayer.IsSilkscreen(l.PlatformLayerID)));
        }

        /// <summary>
        /// Brings an appearance change up to the component's state after the other changes of the same component:
        /// the last of them that carries the component gives the new object the component is added again with.
        /// </summary>
        public static void UpdateAppearanceChange(this DesignChangeItem change, IEnumerable<DesignChangeItem> changes)
        {
            var latest = changes
                .Where(c => !ReferenceEquals(c, change) && c.ObjectDesignator == change.ObjectDesignator && c.NewObject is BoardComponent)
                .LastOrDefault();
            if (latest != null)
            {
                change.NewObject = latest.NewObject;
                change.BoardObject = (BoardComponent)latest.NewObject;
            }
        }
    }
}
