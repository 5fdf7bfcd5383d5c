using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mcad.InventorAddIn
{
    /// <summary>
    /// Helpers over the design change items the board design service and the copper layer workshop apply.
    /// </summary>
    public static class DesignChangeUtils
    {
        /// <summary>Changes of the top or bottom silkscreen (overlay) layer.</summary>
        public static IEnumerable<DesignChangeItem> GetSilkscreenLayerChanges(IEnumerable<DesignChangeItem> changes)
        {
            return changes.Where(c => (c.ObjectType == DataChangeObjectType.Layer || c.ObjectType == DataChangeObjectType.CopperCollaborationLayer)
                && new[] { c.NewObject, c.OldObject }.OfType<BoardCopperLayer>().Any(l => BoardCopperLayer.IsSilkscreen(l.PlatformLayerID)));
        }

        /// <summary>
        /// Brings an appearance change up to the component's state after the other changes of the same component:
        /// the last of them that carries the component gives the new object the component is added again with.
        /// </summary>
        public static void UpdateAppearanceChange(DesignChangeItem change, IEnumerable<DesignChangeItem> changes)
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
