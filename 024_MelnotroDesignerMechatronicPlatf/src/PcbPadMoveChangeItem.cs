/*
 * Animates a pad preview between two placements in the same way the component item does. Create
 * builds the controller and applies parameter 0. Update sets absolute X, Y and rotation, redraws,
 * and returns the controller's final flag. The pad's layer is never changed. Dispose clears the
 * preview.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core;
using PCB;

namespace Melnotro.Designer.Mechatronic.Platform
{
	class PcbPadMoveChangeItem : IChangeIndicationItem
	{
		BoardObjectController moveController;
		PCB.IPCB_Pad pad;
		IndicationMaterial material;
		int z;
		int height;

		public static PcbPadMoveChangeItem Create(PCB.IPCB_Pad pad, IndicationMaterial material, BoardObjectPlacementData start, BoardObjectPlacementData finish, int z, int height)
		{
			PcbPadMoveChangeItem padMoveChangeItem = new PcbPadMoveChangeItem();
			padMoveChangeItem.material = material;
			padMoveChangeItem.pad = pad;
			padMoveChangeItem.z = z;
			padMoveChangeItem.height = height;
			padMoveChangeItem.moveController = new BoardObjectController(start, finish);
			padMoveChangeItem.Update(0);
			return padMoveChangeItem;
		}

		public void Dispose()
		{
			var scale = (float)material.Scale;
			pad.SetState_Preview(false, material.Color, (float)material.Transparency, z, height, scale, scale, scale);
			var b = PCB.IPCB_PrimitiveHelper.GetState_Board(pad);
			b.ViewManager_GraphicallyInvalidatePrimitive(pad);
			b.GraphicallyInvalidate();
		}

		public bool Update(double animationParameter)
		{
			if (pad == null)
				return true;

			bool final;
			var data = moveController.GetPlacement(animationParameter, out final);
			var scale = (float)material.Scale;
			pad.SetState_Preview(true, material.Color, (float)material.Transparency, z, height, scale, scale, scale);
			// Coordinates and rotation are set absolutely from the interpolated placement, not as
			// deltas, so frames do not build up error.
			pad.SetState_XLocation(data.Location.X);
			pad.SetState_YLocation(data.Location.Y);
			pad.SetState_Rotation(data.Rotation);
			var b = PCB.IPCB_PrimitiveHelper.GetState_Board(pad);
			b.ViewManager_GraphicallyInvalidatePrimitive(pad);
			b.GraphicallyInvalidate();

			return final;
		}
	}
}
