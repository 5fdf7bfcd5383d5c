using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Helpers over the design change items the MCAD add-ins' board design services and copper layer workshops apply
    /// (Inventor 053, Creo 050, Fusion 051).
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
