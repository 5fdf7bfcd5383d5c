/*
 * Shows a board primitive as a blinking preview overlay. Create stores the primitive, material and
 * vertical placement, then applies animation parameter 0 at once. Each Update asks the blink
 * controller whether the overlay is visible at that parameter, reapplies the preview with a
 * uniform scale, and invalidates the primitive and the board so they redraw. Dispose switches the
 * preview off with the same settings.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core;
using PCB;

namespace Melnotro.Designer.Mechatronic.Platform
{
    class BlinkedPrimitiveItem : IChangeIndicationItem
    {
        BlinkController blinkController = new BlinkController();
        IPCB_Primitive region;
        IndicationMaterial material;
        int z;
        int height;

        public static BlinkedPrimitiveItem Create(IPCB_Primitive region, IndicationMaterial material, int z = 0, int height = 0)
        {
            BlinkedPrimitiveItem item = new BlinkedPrimitiveItem();
            item.material = material;
            item.region = region;
            item.z = z;
            item.height = height;

            // Applies the state for parameter 0 so the preview is set before the first animation
            // tick.
            item.Update(0);

            return item;
        }

        public void Dispose()
        {
            var scale = (float)material.Scale;
            // Passing false for visibility clears the overlay; the primitive and the whole board
            // are then invalidated so the view drops it.
            region.SetState_Preview(false, material.Color, (float)material.Transparency, z, height, scale, scale, scale);

            var b = PCB.IPCB_PrimitiveHelper.GetState_Board(region);
            b.ViewManager_GraphicallyInvalidatePrimitive(region);
            b.GraphicallyInvalidate();
        }

        public bool Update(double animationParameter)
        {
            // A null region reports completion without touching the board; otherwise Update always
            // returns false, so blinking never ends by itself and the owner must dispose the item.
            if (region == null)
                return true;

            var visible = blinkController.GetVisiblity(animationParameter);
            var scale = (float)material.Scale;
            region.SetState_Preview(visible, material.Color, (float)material.Transparency, z, height, scale, scale, scale);
            var b = PCB.IPCB_PrimitiveHelper.GetState_Board(region);
            b.ViewManager_GraphicallyInvalidatePrimitive(region);
            b.GraphicallyInvalidate();

            return false;
        }
    }
}
