/*
 * Animates a free 3D body from a start placement to a finish placement as a preview. Create builds
 * a BoardObjectController from the two placements, reads the board thickness once, seeds the
 * tracked location with the start X/Y and applies parameter 0. Each Update takes the interpolated
 * placement, sets rotation and standoff on the body's model, and moves the body by the difference
 * from the last applied location. It returns the controller's final-position flag. Dispose hides
 * the preview.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core;
using PCB;

namespace Melnotro.Designer.Mechatronic.Platform
{
    class FreeBodyMoveChangeItem : IChangeIndicationItem
    {
        BoardObjectController moveController;
        IPCB_ComponentBody componentBody;
        IndicationMaterial material;
        int z;
        int height;
        int boardThickness;
        /// <summary>
        /// This is the last X/Y passed through MoveByXY. Because the body is moved relatively, this
        /// value must track where the body really is.
        /// </summary>
        BoardPoint location;

        public static FreeBodyMoveChangeItem Create(IPCB_ComponentBody primitive, IndicationMaterial material, BoardObjectPlacementData start, BoardObjectPlacementData finish, int z, int height)
        {
            FreeBodyMoveChangeItem freeBodyMoveChangeItem = new FreeBodyMoveChangeItem();
            freeBodyMoveChangeItem.material = material;
            freeBodyMoveChangeItem.componentBody = primitive;
            freeBodyMoveChangeItem.z = z;
            freeBodyMoveChangeItem.height = height;
            freeBodyMoveChangeItem.moveController = new BoardObjectController(start, finish);

            var board = PCB.IPCB_PrimitiveHelper.GetState_Board(primitive);
            freeBodyMoveChangeItem.boardThickness = AdBoardUtil.GetBoardThickness(board);

            // The first Update moves the body by the placement minus this value, so the body is
            // expected to sit at start's X/Y already.
            freeBodyMoveChangeItem.location = new BoardPoint(start.Location.X, start.Location.Y, 0);
            freeBodyMoveChangeItem.Update(0);
            return freeBodyMoveChangeItem;
        }

        public void Dispose()
        {
            if (componentBody == null)
                return;

            componentBody.SetState_Preview(false, material.Color, (float)material.Transparency, 0, 0, 1, 1, 1);
            var b = PCB.IPCB_PrimitiveHelper.GetState_Board(componentBody);
            b.ViewManager_GraphicallyInvalidatePrimitive(componentBody);
            b.GraphicallyInvalidate();
        }

        public bool Update(double animationParameter)
        {
            if (componentBody == null)
                return true;

            bool isFinalPosition;
            var data = moveController.GetPlacement(animationParameter, out isFinalPosition);
            componentBody.SetState_Preview(true, material.Color, (float)material.Transparency, 0, 0, 1, 1, 1);
            // The body is made moveable only while its model and position are changed, and is
            // locked again after the move.
            componentBody.SetState_Moveable(true);

            // rotation and heights
            var standoffHeightOld = data.Free3DBody_StandoffHeight - boardThickness;
            var model = IPCB_ComponentBodyHelper.GetModel(componentBody);
            model.SetState(data.Free3DBody_RotationX, data.Free3DBody_RotationY, data.Free3DBody_RotationZ, standoffHeightOld);

            // location
            var newLocationX = data.Location.X - location.X;
            var newLocationY = data.Location.Y - location.Y;
            componentBody.MoveByXY(newLocationX, newLocationY);
            location = new BoardPoint(data.Location.X, data.Location.Y, 0);
            componentBody.SetState_Moveable(false);

            componentBody.GraphicallyInvalidate();

            var b = PCB.IPCB_PrimitiveHelper.GetState_Board(componentBody);
            b.ViewManager_GraphicallyInvalidatePrimitive(componentBody);
            b.GraphicallyInvalidate();

            return isFinalPosition;
        }
    }
}
