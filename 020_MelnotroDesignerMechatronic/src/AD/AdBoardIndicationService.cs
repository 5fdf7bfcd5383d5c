/*
 * Places preview copies of board objects and of the board outline on the current PCB board, and
 * keeps their placement, visibility and material in step. CreateIndicationBoardContext builds a
 * context that holds a fresh design-data snapshot and an empty map from each indication item to
 * the PCB primitive that draws it. The create methods shift the item into board world coordinates,
 * produce a primitive and record it in that map. Every later placement, visibility, material and
 * remove call looks the primitive up there through the item's own context. Items mapped to null
 * are skipped by the update calls.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.Contracts;
using PCB;

namespace Melnotro.Designer.Mechatronic.AD
{
	/// <summary>
	/// Provides methods for the creation of indication items which can be added to the board on which they can be freely moved and altered.
	/// </summary>
	[Export(typeof(IBoardIndicationService))]
	internal class AdBoardIndicationService : IBoardIndicationService, IApplicationSpecific
	{
		#region Fields

		// designer imports

		[Import]
		private IBoardDesignService _boardDesignService;
		/// <summary>
		/// Converts the fixed 20 mm preview height used for holes and cutouts into board
		/// coordinates.
		/// </summary>
		[Import]
		private IMeasurementUnitsService _measurementUnitsService;

		#endregion Fields

		#region Public interface

		#region Board context

		public object CreateIndicationBoardContext(object configuration, IDesignData designData)
		{
			DesignDataConfiguration designDataConfiguration = new DesignDataConfiguration() { ApplicationSpecificConfiguration = new AdDesignDataConfiguration() };
			// The context's design data is what later designator lookups for components and holes
			// search.
			return new AdBoardIndicationContext() { BoardData = _boardDesignService.GetDesignData(designDataConfiguration, null) };
		}

		#endregion Board context

		#region Create indication items

		/// <summary>
		/// Creates a special board indication item for a board object.
		/// </summary>
		/// <param name="indicationId">The id of the indication. This can be used to categorize indications.</param>
		/// <param name="boardContext">The AD spefic data to use for the indication item creation.</param>
		/// <param name="boardObject">The board object which which the indication will be associated with.</param>
		/// <param name="changeType">The change type defining the purpose of the indication.</param>
		public BoardIndicationItem CreateIndicationItemForObject(string indicationId, object boardContext, BoardObject boardObject,
															DataChangeType changeType)
		{
			// The board world origin, with an unset origin treated as zero, is added to component
			// and hole locations and to cutout shapes. For example, location (1000, 2000) with
			// origin (500, -300) becomes (1500, 1700).
			BoardPoint translation = AdBoardUtil.BoardCoordinateTranslation();
			// Working on a clone leaves the caller's board object unmoved, and the item stores the
			// clone.
			BoardObject boardObjectMoved = boardObject.Clone();

			BoardIndicationItem item = new BoardIndicationItem { BoardContext = boardContext, BoardObject = boardObjectMoved, Translation = translation };
			AdBoardIndicationContext ctx = (AdBoardIndicationContext)boardContext;

			if (boardObjectMoved.ObjectType == BoardObjectType.Component)
			{
				boardObjectMoved.Location = new BoardPoint(boardObjectMoved.Location.X + translation.X, boardObjectMoved.Location.Y + translation.Y);
				// The component is found by designator in the context's design data. The replica
				// with children, not the found component, is what later placement calls move.
				BoardComponent component = (BoardComponent)ctx.BoardData.GetBoardObjectByDesignator(boardObjectMoved.Designator);
				if (component != null)
				{
					IPCB_Component designDataComponent = (IPCB_Component)component.Component;
					designDataComponent = (IPCB_Component)designDataComponent.ReplicateWithChildren();

					ctx.IndicationItemPrimitives.Add(item, designDataComponent);
				}
				else
				{
					// A component without a match maps to null, which makes every update call
					// return at once for this item.
					ctx.IndicationItemPrimitives.Add(item, null);
				}
			}
			else if (boardObjectMoved.ObjectType == BoardObjectType.Hole)
			{
				boardObjectMoved.Location = new BoardPoint(boardObjectMoved.Location.X + translation.X, boardObjectMoved.Location.Y + translation.Y);
				BoardHole hole = (BoardHole)ctx.BoardData.GetBoardObjectByDesignator(boardObjectMoved.Designator);
				if (hole != null)
				{
					IPCB_Pad designDataPad = (IPCB_Pad)hole.Pad;

					designDataPad = (IPCB_Pad)designDataPad.Replicate();

					// Only added holes copy their own location, rotation, hole shape and plating
					// onto the replica; other change types keep the existing pad's values.
					if (changeType == DataChangeType.Added)
					{
						AdBoardUtil.SetPadPropertiesFromHole(designDataPad, (BoardHole)boardObjectMoved);
					}
					ctx.IndicationItemPrimitives.Add(item, designDataPad);
				}
				else
				{
					// A hole with no match in the design data gets a new pad built from the moved
					// hole and attached to the current board.
					IPCB_Pad newHolePad = AdBoardUtil.CreatePcbPadForHole((BoardHole)boardObjectMoved);
					newHolePad.SetState_Board(AdBoardUtil.Board);
					ctx.IndicationItemPrimitives.Add(item, newHolePad);
				}
			}
			else if (boardObjectMoved.ObjectType == BoardObjectType.Cutout)
			{
				BoardCutout cutout = (BoardCutout)boardObjectMoved;
				if (cutout != null)
				{
					// The cutout's shape is translated in place on the clone and then drawn as a
					// top-layer region.
					cutout.Shape.Translate(translation.X, translation.Y);
					IPCB_Region cutoutIndicationObject = CreateShapeIndicatorPcbRegion(cutout.Shape);
					ctx.IndicationItemPrimitives.Add(item, cutoutIndicationObject);
				}
				else
				{
					ctx.IndicationItemPrimitives.Add(item, null);
				}
			}
			else
			{
				ctx.IndicationItemPrimitives.Add(item, null);
			}

			return item;
		}

		public BoardIndicationItem CreateIndicationItemForBoardOutline(object boardContext, GeometricShape boardOutline)
		{
			AdBoardIndicationContext ctx = (AdBoardIndicationContext)boardContext;

			//Since we want the indication to be exactly the same on separated or integrated board we need to translate it when creating it.
			GeometricShape boardOutlineMoved = boardOutline.Clone();
			BoardPoint translation = AdBoardUtil.BoardCoordinateTranslation();
			boardOutlineMoved.Translate(translation.X, translation.Y);

			BoardIndicationItem item = new BoardIndicationItem { BoardContext = boardContext, BoardOutline = boardOutlineMoved, Translation = translation };

			IPCB_Region region = CreateShapeIndicatorPcbRegion(item.BoardOutline);
			ctx.IndicationItemPrimitives.Add(item, region);
			return item;
		}

		private IPCB_Region CreateShapeIndicatorPcbRegion(GeometricShape shape)
		{
			IPCB_Region region = (IPCB_Region)IPCB_ServerInterfaceHelper.PCBObjectFactory(
						GlobalVars.PCBServer,
						TObjectId.eRegionObject,
						TDimensionKind.eDimensionKind2D,
						TObjectCreationMode.eObjectCreate_Default);
			region.SetState_Board(AdBoardUtil.Board);
			region.SetState_Layer(TV6_Layer.eTopLayer);

			IPCB_RegionShape2 regionShape = (IPCB_RegionShape2)region;
			ComplexShape complexShape = shape as ComplexShape;
			// The region factory takes a complex shape, so a single shape is wrapped as its only
			// member.
			if (complexShape == null)
			{
				complexShape = new ComplexShape { Shapes = new[] { shape } };
			}
			ShapeToPCBFactory.SetPCBRegionFromShape(regionShape, complexShape);

			return region;
		}

		#endregion Create indication items

		#region Update indication items

		/// <summary>
		/// Sets the placement, scale & color of the indication item.
		/// </summary>
		public void SetIndicationItemPlacement(IDesignData boardData, BoardIndicationItem item, BoardObjectPlacementData placement, double scale)
		{
			AdBoardIndicationContext ctx = (AdBoardIndicationContext)item.BoardContext;
			// A missing item makes this indexer throw, while an item mapped to null returns here
			// without storing the new placement or scale.
			if (ctx.IndicationItemPrimitives[item] == null)
			{
				return;
			}
			IPCB_Primitive indicationObject = ctx.IndicationItemPrimitives[item];

			// Because of the null-conditional check, outline items, whose BoardObject is null,
			// match neither branch and only get their preview refreshed.
			if (item.BoardObject?.ObjectType == BoardObjectType.Component)
			{
				IPCB_Component compIndication = (IPCB_Component)indicationObject;
				compIndication.SetState_XLocation(placement.Location.X);
				compIndication.SetState_YLocation(placement.Location.Y);
				compIndication.SetState_Rotation(placement.Rotation);
				compIndication.SetState_Layer(placement.Placement == BoardComponentPlacement.OnBottom ? TV6_Layer.eBottomLayer : TV6_Layer.eTopLayer);
			}
			else if (item.BoardObject?.ObjectType == BoardObjectType.Hole)
			{
				IPCB_Pad padIndication = (IPCB_Pad)indicationObject;
				padIndication.SetState_XLocation(placement.Location.X);
				padIndication.SetState_YLocation(placement.Location.Y);
				// The pad rotation is the placement rotation minus the hole's own rotation, so a
				// placement of 90 with a hole rotation of 30 gives a pad rotation of 60.
				padIndication.SetState_Rotation(placement.Rotation - padIndication.GetState_HoleRotation());
			}

			int zCoord;
			int previewHeight;
			GetIndicationItemPreviewZCoordinates(item, out zCoord, out previewHeight);

			indicationObject.SetState_Preview(item.IsVisible, item.Color, (float)item.Transparency, zCoord, previewHeight, (float)scale, (float)scale, (float)scale);
			// A primitive without a board skips the redraw, but the new values are still recorded
			// on the item.
			IPCB_Board board = indicationObject.GetState_Board();
			if (board != null)
			{
				board.ViewManager_GraphicallyInvalidatePrimitive(indicationObject);
				board.GraphicallyInvalidate();
			}

			//Update the indication item
			item.Placement = placement;
			item.Scale = scale;
		}

		private void GetIndicationItemPreviewZCoordinates(BoardIndicationItem item, out int z, out int height)
		{
			// Components and other board objects keep z and height at 0.
			z = 0;
			height = 0;

			if (item.BoardObject != null)
			{
				// Make the hole visible from all angles.
				if (item.BoardObject.ObjectType == BoardObjectType.Hole)
				{
					// Holes and cutouts get a 20 mm tall preview with z set to minus half that
					// height, which is -10 mm.
					height = _measurementUnitsService.MMsToCoord(20);
					z = -height / 2;
				} // Make the cutout visible from all angles
				else if (item.BoardObject.ObjectType == BoardObjectType.Cutout)
				{
					height = _measurementUnitsService.MMsToCoord(20);
					z = -height / 2;
				}
			}
			else //BoardOutline
			{
				float zBottom, zTop;
				AdBoardUtil.Board.GetState_ZTopBottom(out zBottom, out zTop);
				// For the outline, z sits one board thickness below the bottom. With zBottom 0 and
				// zTop 1600, boardHeight is 1600, z is -1600 and height is 1600.
				int boardHeight = (int)zTop - (int)zBottom;
				z = (int)zBottom - boardHeight;
				height = boardHeight;
			}
		}

		public void SetIndicationItemVisibility(BoardIndicationItem item, bool visible)
		{
			AdBoardIndicationContext ctx = (AdBoardIndicationContext)item.BoardContext;
			if (ctx.IndicationItemPrimitives[item] == null)
			{
				return;
			}

			IPCB_Primitive indicationObject = ctx.IndicationItemPrimitives[item];
			int zCoord;
			int previewHeight;
			GetIndicationItemPreviewZCoordinates(item, out zCoord, out previewHeight);

			indicationObject.SetState_Preview(visible, item.Color, (float)item.Transparency, zCoord, previewHeight, (float)item.Scale, (float)item.Scale, (float)item.Scale);
			IPCB_Board board = indicationObject.GetState_Board();
			if (board != null)
			{
				board.ViewManager_GraphicallyInvalidatePrimitive(indicationObject);
				board.GraphicallyInvalidate();
			}

			//Update the indication item
			item.IsVisible = visible;
			// IsVisible is stored first because the material call reads it, and that call applies
			// the preview once more with the item's current colour and transparency.
			SetIndicationItemMaterial(item, item.Color, item.Transparency);
		}

		public void SetIndicationItemMaterial(BoardIndicationItem item, uint color, double transparency)
		{
			AdBoardIndicationContext ctx = (AdBoardIndicationContext)item.BoardContext;
			if (ctx.IndicationItemPrimitives[item] == null)
			{
				return;
			}

			IPCB_Primitive indicationObject = ctx.IndicationItemPrimitives[item];
			int zCoord;
			int previewHeight;
			GetIndicationItemPreviewZCoordinates(item, out zCoord, out previewHeight);

			// The new colour and transparency come from the parameters, because they are stored on
			// the item only after the preview is applied.
			indicationObject.SetState_Preview(item.IsVisible, color, (float)transparency, zCoord, previewHeight, (float)item.Scale, (float)item.Scale, (float)item.Scale);

			IPCB_Board board = indicationObject.GetState_Board();
			if (board != null)
			{
				board.ViewManager_GraphicallyInvalidatePrimitive(indicationObject);
				board.GraphicallyInvalidate();
			}

			//Update the indication item
			item.Color = color;
			item.Transparency = transparency;
		}

		#endregion Update indication items

		#region Delete indication items

		public void RemoveIndicationItem(BoardIndicationItem item)
		{
			AdBoardIndicationContext ctx = (AdBoardIndicationContext)item.BoardContext;
			// Hiding has to happen before removal, since the visibility call looks the primitive
			// up in the map and would throw once the entry is gone.
			SetIndicationItemVisibility(item, false);
			ctx.IndicationItemPrimitives.Remove(item);
		}

		#endregion Delete indication items

		#region IApplicationSpecific

		///<inheritdoc/>
		public bool SupportsApplication(SupportedApplication application)
		{
			// Only the Melnotro Designer application is reported as supported.
			return application == SupportedApplication.Melnotro_Designer;
		}

		#endregion IApplicationSpecific

		#endregion Public interface
	}
}
