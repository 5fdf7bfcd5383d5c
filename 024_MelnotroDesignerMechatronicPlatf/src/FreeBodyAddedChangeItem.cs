/*
 * Marks a newly added free 3D body with a blinking preview and takes the body off its board when
 * disposed. Create returns null for a body without a model, so callers must handle null. Unlike
 * the move items, it does not apply a first frame at construction. Update blinks through the blink
 * controller. Dispose shows the preview once more, removes the body inside a modify bracket and
 * clears the reference, so a later Update reports completion and a later Dispose does nothing.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core;
using PCB;

namespace Melnotro.Designer.Mechatronic.Platform
{
    class FreeBodyAddedChangeItem : IChangeIndicationItem
    {
        BlinkController blinkController = new BlinkController();
        IPCB_ComponentBody componentBody;
        IndicationMaterial material;

        public static FreeBodyAddedChangeItem Create(IPCB_ComponentBody componentBody, IndicationMaterial material)
        {
            // A body whose model is null gets no item; null is returned instead of an exception.
            var model = IPCB_ComponentBodyHelper.GetModel(componentBody);
            if (model == null)
                return null;

            FreeBodyAddedChangeItem freeBodyAddedChangeItem = new FreeBodyAddedChangeItem();
            freeBodyAddedChangeItem.componentBody = componentBody;
            freeBodyAddedChangeItem.material = material;
            return freeBodyAddedChangeItem;
        }

        public void Dispose()
        {
            if (componentBody == null)
                return;

            // The preview is reset to visible at scale 1 before the body is removed.
            componentBody.SetState_Preview(true, material.Color, (float)material.Transparency, 0, 0, 1, 1, 1);
            var board = PCB.IPCB_PrimitiveHelper.GetState_Board(componentBody);
            if (board != null)
            {
                // EndModify sits in finally so the board leaves modify mode even if
                // RemovePCBObject throws.
                board.BeginModify();
                try
                {
                    board.RemovePCBObject(componentBody);
                }
                finally
                {
                    board.EndModify();
                }
            }

            // Clearing the reference makes repeated Dispose calls return early and makes Update
            // return true.
            componentBody = null;
        }

        public bool Update(double animationParameter)
        {
            // While the body is present, Update returns false, so the blink never finishes by
            // itself.
            if (componentBody == null)
                return true;

            var visible = blinkController.GetVisiblity(animationParameter);
            var scale = (float)material.Scale;
            componentBody.SetState_Preview(visible, material.Color, (float)material.Transparency, 0, 0, scale, scale, scale);
            var board = PCB.IPCB_PrimitiveHelper.GetState_Board(componentBody);
            board.ViewManager_GraphicallyInvalidatePrimitive(componentBody);
            board.GraphicallyInvalidate();

            return false;
        }
    }
}
