/*
 * Animates a PCB component preview between two placements. Create builds a BoardObjectController
 * from start and finish and applies parameter 0 at once. Each Update sets absolute X, Y and
 * rotation from the interpolated placement, puts the component on the bottom or top layer
 * according to the placement side, and redraws. It returns whether the controller reports the
 * final position. Dispose hides the preview with the same material, offsets and scale.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core;
using PCB;

namespace Melnotro.Designer.Mechatronic.Platform
{
	class PcbComponentMoveChangeItem : IChangeIndicationItem
	{
		BoardObjectController moveController;
		PCB.IPCB_Component component;
		IndicationMaterial material;
		int z;
		int height;

		public static PcbComponentMoveChangeItem Create(PCB.IPCB_Component primitive, IndicationMaterial material, BoardObjectPlacementData start, BoardObjectPlacementData finish, int z, int height)
		{
			PcbComponentMoveChangeItem componentMoveChangeItem = new PcbComponentMoveChangeItem();
			componentMoveChangeItem.material = material;
			componentMoveChangeItem.component = primitive;
			componentMoveChangeItem.z = z;
			componentMoveChangeItem.height = height;
			componentMoveChangeItem.moveController = new BoardObjectController(start, finish);
			componentMoveChangeItem.Update(0);
			return componentMoveChangeItem;
		}

		public void Dispose()
		{
			var scale = (float)material.Scale;
			component.SetState_Preview(false, material.Color, (float)material.Transparency, z, height, scale, scale, scale);
			var b = PCB.IPCB_PrimitiveHelper.GetState_Board(component);
			b.ViewManager_GraphicallyInvalidatePrimitive(component);
			b.GraphicallyInvalidate();
		}

		public bool Update(double animationParameter)
		{
			if (component == null)
				return true;

			bool final;
			var data = moveController.GetPlacement(animationParameter, out final);
			var scale = (float)material.Scale;
			component.SetState_Preview(true, material.Color, (float)material.Transparency, z, height, scale, scale, scale);
			// Positions are absolute, so calling Update again with the same parameter gives the
			// same result.
			component.SetState_XLocation(data.Location.X);
			component.SetState_YLocation(data.Location.Y);
			component.SetState_Rotation(data.Rotation);

			// Only Bottom maps to the bottom layer; every other placement value puts the component
			// on the top layer.
			PCB.IPCB_PrimitiveHelper.SetState_Layer(component, data.Placement == BoardComponentPlacement.Bottom? TV6_Layer.eV6_BottomLayer : TV6_Layer.eV6_TopLayer);

			var b = PCB.IPCB_PrimitiveHelper.GetState_Board(component);
			b.ViewManager_GraphicallyInvalidatePrimitive(component);
			b.GraphicallyInvalidate();

			return final;
		}
	}
}
