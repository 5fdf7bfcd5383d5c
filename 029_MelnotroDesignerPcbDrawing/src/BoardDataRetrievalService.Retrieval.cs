/*
 * Turns a board's layers into drawing geometry. For each requested layer it walks the board's
 * primitives on that layer, builds their geometry with the context's geometry maker, and converts
 * the arcs, unis and polygons it gets back into items measured in points.
 * RetrieveBoardLayersGeometry opens a full-geometry scope and passes control to
 * InternalRetrieveBoardLayersGeometry. That method either builds a new, sorted layer list or
 * refreshes the primitives of layers that are already present. For a panel, each embedded board is
 * retrieved recursively with its own context, and its primitives are then copied into the panel's
 * matching layers. Two option flags are read from the client once and cached in nullable fields.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Extensions;
using Melnotro.Designer.PcbDrawing.DataRetreival;
using Melnotro.Designer.PcbDrawing.Implementation;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Services;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.EmbeddedBoard;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing;

public partial class BoardDataRetrievalService : IBoardDataRetrievalService
{
	private BoardLayersGeometryInformation InternalRetrieveBoardLayersGeometry(RetrieveDataContext context, BoardLayersGeometryInformation retrievedInfo, IEnumerable<uint> boardLayers)
	{
		IDocumentBoardData boardData = context.BoardData;
		PCB.IPCB_Board board = context.Board;
		// The embedded-board information has to be in place before the context's EmbeddedBoards
		// and the board data's Embedded entry are read below.
		CheckEmbeddedBoards(context);
		IEnumerable<uint> requestedLayers = boardLayers;
		if (boardData.IsPanel)
		{
			// GetOppositeLayer needs the panel's layer stack later, when primitives of mirrored
			// embedded boards are merged, so the stack is loaded only when it is missing and at
			// least one embedded board is mirrored.
			if (boardData.LayerStack == null && context.EmbeddedBoards.Any((EmbeddedBoardInformation x) => x.Mirror))
			{
				GetLayerStackInformation(context);
			}
			// Each embedded board goes back through the public entry point with a context of its
			// own, so its layers are filled in before the merge at the end of this method.
			RetreiveEmbeddedInformation(context, delegate(PCB.IPCB_Board embeddedBoard, IDocumentBoardData embeddedData)
			{
				embeddedData.LayersGeometry = RetrieveBoardLayersGeometry(new RetrieveDataContext(context, embeddedBoard, embeddedData), embeddedData.LayersGeometry, boardLayers);
			});
		}
		else if (boardData.Embedded?.Mirror ?? false)
		{
			GetLayerStackInformation(context);
			// A mirrored embedded board draws each requested layer from its opposite layer in the
			// layer stack, so the ids are remapped before any lookup or retrieval happens.
			requestedLayers = from x in boardLayers
				select GetOppositeLayer(board, boardData.LayerStack, x);
		}
		// With no previous result, every working layer gets an entry. Only the requested layers
		// carry primitives.
		if (retrievedInfo == null)
		{
			retrievedInfo = new BoardLayersGeometryInformation
			{
				LayersGeometry = SortLayers(GetLayersGeometry(context, requestedLayers))
			};
		}
		else
		{
			// Refresh path: only layers already in retrievedInfo are rebuilt. A requested id that
			// has no existing entry is skipped and is never added.
			foreach (uint layerId in requestedLayers)
			{
				if (!retrievedInfo.GetLayerGeometry(layerId, out var layer))
				{
					continue;
				}
				// The LayerInfo is found by matching V7 ids across all of the board's layers, not
				// just the working layers. If no layer matches, the old primitives are kept.
				LayerInfo layerInfo = (from l in BoardRetrievalHelper.GetBoardLayers(board)
					where PCB.IPCB_LayerObjectHelper.V7_LayerID(l.LayerObject).ID == layerId
					select l).FirstOrDefault();
				if (layerInfo != null)
				{
					uiService.ReportProgress(context.ProgressData, "Retrieving layer " + layerInfo.LayerObject.GetState_LayerName(), 1, 1);
					BoardPrimitiveGeometry[] layerGeometry = GetLayerGeometry(context, layerInfo);
					// On inverted (solder mask) layers, copper hidden under the mask is cleaned
					// out of the new geometry before it replaces the old primitives.
					if (layer.Layer.MaskInverted)
					{
						renderPrimitiveGeometryService.CleanHiddenCopperItems(layerGeometry);
					}
					layer.Primitives = layerGeometry;
				}
			}
		}
		if (boardData.IsPanel)
		{
			// Panel merge: every non-empty embedded layer is copied into embedded-board placement
			// with CreateCopyToEmbedded. A mirrored board's layer is redirected to the opposite
			// panel layer. The copy is appended to whatever the panel layer already holds, or
			// becomes its only content when that layer had none.
			context.EmbeddedBoards.ForEachEmbedded(delegate(IDocumentBoardData embedded)
			{
				foreach (BoardLayerPrimitivesGeometry embeddedLayer in embedded.LayersGeometry.LayersGeometry)
				{
					if (embeddedLayer.Primitives != null && embeddedLayer.Primitives.Length != 0)
					{
						BoardPrimitiveGeometry[] embeddedPrimitives = embedded.Embedded.CreateCopyToEmbedded(embeddedLayer.Primitives);
						uint layerIndex;
						if (embedded.Embedded.Mirror)
						{
							layerIndex = GetOppositeLayer(board, boardData.LayerStack, embeddedLayer.Layer.V7LayerId);
						}
						else
						{
							layerIndex = embeddedLayer.Layer.V7LayerId;
						}
						// Embedded primitives whose target layer has no entry in the panel result
						// are dropped.
						if (retrievedInfo.GetLayerGeometry(layerIndex, out var panelLayer))
						{
							panelLayer.Primitives = ((panelLayer.Primitives != null) ? ArrayExtensions.Concat(panelLayer.Primitives, embeddedPrimitives) : embeddedPrimitives);
						}
					}
				}
			});
		}
		return retrievedInfo;
	}

	public BoardLayersGeometryInformation RetrieveBoardLayersGeometry(RetrieveDataContext context, BoardLayersGeometryInformation retrievedInfo, IEnumerable<uint> boardLayers)
	{
		CheckEmbeddedBoards(context);
		// The full-geometry export scope is switched on only when 35 or 36 is among the requested
		// ids and the paste-mask variants option is set. Otherwise the scope is opened with false.
		// A null layer list never turns it on.
		bool pasteLayerRequested = boardLayers != null && boardLayers.Any((uint x) => x == 36 || x == 35);
		// Disposing the returned scope at the end of the using block limits the setting to this
		// call. Recursive calls made for embedded boards open their own scope.
		using (SetExportFullGeometry(context, pasteLayerRequested && GetShowPcbPasteMaskVariants()))
		{
			return InternalRetrieveBoardLayersGeometry(context, retrievedInfo, boardLayers);
		}
	}

	/// <summary>
	/// A stable three-way partition: electrical layers first, then all others, then mechanical
	/// layers, each group keeping its input order. The electrical test runs first, so a layer
	/// flagged both electrical and mechanical goes into the first group.
	/// </summary>
	private BoardLayerPrimitivesGeometry[] SortLayers(IEnumerable<BoardLayerPrimitivesGeometry> layers)
	{
		List<BoardLayerPrimitivesGeometry> electricalLayers = [];
		List<BoardLayerPrimitivesGeometry> otherLayers = [];
		List<BoardLayerPrimitivesGeometry> mechanicalLayers = [];
		foreach (BoardLayerPrimitivesGeometry layer in layers)
		{
			if (layer.Layer.IsElectrical)
			{
				electricalLayers.Add(layer);
			}
			else if (layer.Layer.IsMechanical)
			{
				mechanicalLayers.Add(layer);
			}
			else
			{
				otherLayers.Add(layer);
			}
		}
		List<BoardLayerPrimitivesGeometry> result = [];
		result.AddRange(electricalLayers);
		result.AddRange(otherLayers);
		result.AddRange(mechanicalLayers);
		return result.ToArray();
	}

	/// <summary>
	/// Every working layer produces exactly one entry, in working-layer order. A null boardLayers
	/// means all layers get primitives. Otherwise layers whose V7 id is not listed keep null
	/// Primitives but still carry their layer description.
	/// </summary>
	private BoardLayerPrimitivesGeometry[] GetLayersGeometry(RetrieveDataContext context, IEnumerable<uint> boardLayers)
	{
		LayerInfo[] workingLayers = BoardRetrievalHelper.GetWorkingLayers(context.Board);
		int layerCount = workingLayers.Length;
		int layerNumber = 0;
		ArrayExtensions.ArrayContext<BoardLayerPrimitivesGeometry> arrayContext = ArrayExtensions.NewArray<BoardLayerPrimitivesGeometry>(layerCount);
		foreach (LayerInfo layer in workingLayers)
		{
			// Progress counts from 1 up to the number of working layers, one step per layer,
			// whether or not that layer is requested.
			uiService.ReportProgress(context.ProgressData, "Retrieving layer " + layer.LayerObject.GetState_LayerName(), layerCount, ++layerNumber);
			Contracts.BoardLayer boardLayer = GetLayer(context, layer);
			BoardPrimitiveGeometry[] items = null;
			if (boardLayers == null || boardLayers.Contains(PCB.IPCB_LayerObjectHelper.V7_LayerID(layer.LayerObject).ID))
			{
				items = GetLayerGeometry(context, layer);
				if (boardLayer.MaskInverted)
				{
					renderPrimitiveGeometryService.CleanHiddenCopperItems(items);
				}
			}
			arrayContext.Add(new BoardLayerPrimitivesGeometry
			{
				Layer = boardLayer,
				Primitives = items
			});
		}
		return arrayContext.ContextArray;
	}

	/// <summary>
	/// The client option is read on the first call only. When the options object or the option is
	/// missing, false is cached, and the option is not consulted again for this service instance.
	/// </summary>
	private bool GetShowPcbPasteMaskVariants()
	{
		if (!pcbPasteMaskVariants.HasValue)
		{
			DXP.IInternalOptions internalOptions = DXP.IClientHelper.GetInternalOptions(DXP.GlobalVars.Client);
			if (internalOptions != null && internalOptions.OptionExists("PCB.PasteMask.OutputForVariants"))
			{
				pcbPasteMaskVariants = internalOptions.ReadBoolean("PCB.PasteMask.OutputForVariants");
			}
			else
			{
				pcbPasteMaskVariants = false;
			}
		}
		return pcbPasteMaskVariants.Value;
	}

	private bool IsComponentModifiedToOutputs
	{
		get
		{
			// Same lazy pattern as GetShowPcbPasteMaskVariants: the value is resolved once and a
			// missing option counts as false.
			if (!isComponentModifiedToOutputs.HasValue)
			{
				DXP.IInternalOptions internalOptions = DXP.IClientHelper.GetInternalOptions(DXP.GlobalVars.Client);
				if (internalOptions == null || !internalOptions.OptionExists(OptionNameComponentModifiedToOutputs))
				{
					isComponentModifiedToOutputs = false;
				}
				else
				{
					isComponentModifiedToOutputs = internalOptions.ReadBoolean(OptionNameComponentModifiedToOutputs);
				}
			}
			return isComponentModifiedToOutputs.Value;
		}
	}

	/// <summary>
	/// True only when the paste-mask variants option is on and the layer is the top or bottom paste
	/// layer. Only then does GetLayerGeometry attach component designator and footprint.
	/// </summary>
	private bool NeedComponentDesignatorForLayer(LayerInfo layer)
	{
		if (GetShowPcbPasteMaskVariants())
		{
			PCB.TV6_Layer v6Layer = PCB.IPCB_LayerObjectHelper.V6_LayerID(layer.LayerObject);
			return v6Layer == PCB.TV6_Layer.eV6_BottomPaste || v6Layer == PCB.TV6_Layer.eV6_TopPaste;
		}
		return false;
	}

	/// <summary>
	/// All three conditions must hold: the layer is one of the via-type mechanical kinds, the drill
	/// table view supports via types, and the via has a non-zero via-structure type.
	/// </summary>
	private bool HasVisStructureGeometry(PCB.IPCB_Via via, LayerInfo layer, bool mechLayerForViaType)
	{
		if (mechLayerForViaType && DrillTableBoardView.State.GetViaTypeSupport() && PCB.IPCB_ViaStructureSupportHelper.GetState_ViaStructureType((PCB.IPCB_ViaStructureSupport)via) != 0)
		{
			return true;
		}
		return false;
	}

	private bool HasViaGeometry(PCB.IPCB_Via via, LayerInfo layer, bool mechLayerForViaType)
	{
		// A via counts as having geometry on a layer exactly when its size on that layer is
		// positive.
		return via.GetState_SizeOnLayer((PCB.IV7_Layer)(object)layer.V7Layer) > 0;
	}

	private bool IsMechLayerForViaType(LayerInfo layer)
	{
		// The kind lookup casts the layer object to a mechanical layer, so non-mechanical layers
		// are turned away first.
		if (!layer.V7Layer.IsMechanicalLayer())
		{
			return false;
		}
		PCB.TMechanicalLayerKind mechanicalKind = PCB.IPCB_MechanicalLayerHelper.GetState_Kind(layer.LayerObject as PCB.IPCB_MechanicalLayer);
		// The listed assembly, paste, adhesive (glue points) and board shape kinds are the
		// mechanical layers where via types matter (040's kinds hold no drill or via-drill kind).
		if (mechanicalKind != PCB.TMechanicalLayerKind.mlAssemblyTop && mechanicalKind != PCB.TMechanicalLayerKind.mlAssemblyBottom && mechanicalKind != PCB.TMechanicalLayerKind.mlPasteTop && mechanicalKind != PCB.TMechanicalLayerKind.mlPasteBottom && mechanicalKind != PCB.TMechanicalLayerKind.mlGluePointsTop && mechanicalKind != PCB.TMechanicalLayerKind.mlGluePointsBottom)
		{
			return mechanicalKind == PCB.TMechanicalLayerKind.mlBoardShape;
		}
		return true;
	}

	/// <summary>
	/// The drawing's primitive kind of a host object collected from a layer (a split plane is a
	/// plane polygon).
	/// </summary>
	private static BoardPrimitiveType GetPrimitiveType(PCB.TObjectId objectId)
	{
		switch (objectId)
		{
			case PCB.TObjectId.eArcObject: return BoardPrimitiveType.Arc;
			case PCB.TObjectId.eFillObject: return BoardPrimitiveType.Fill;
			case PCB.TObjectId.ePadObject: return BoardPrimitiveType.Pad;
			case PCB.TObjectId.ePolyObject:
			case PCB.TObjectId.eSplitPlaneObject: return BoardPrimitiveType.Poly;
			case PCB.TObjectId.eRegionObject: return BoardPrimitiveType.Region;
			case PCB.TObjectId.eTextObject: return BoardPrimitiveType.Text;
			case PCB.TObjectId.eTrackObject: return BoardPrimitiveType.Track;
			case PCB.TObjectId.eViaObject: return BoardPrimitiveType.Via;
			// Every object id that GetBoardCopperPrimitives can yield is mapped above. Any other
			// id throws.
			default: throw new ArgumentOutOfRangeException(nameof(objectId), objectId, null);
		}
	}

	/// <summary>
	/// The drawing's description of a working layer: ids, name, colour, kind and thickness (copper
	/// or dielectric, in points); solder masks are the inverted (negative) layers.
	/// </summary>
	private Contracts.BoardLayer GetLayer(RetrieveDataContext context, LayerInfo layer)
	{
		PCB.V7_Layer v7Layer = layer.V7Layer;
		// Copper thickness is used only when the layer object is an electrical layer and its V7 id
		// is electrical. Otherwise the dielectric height is used for dielectric layers, and 0 for
		// anything else.
		int thickness = layer.LayerObject is PCB.IPCB_ElectricalLayer electrical && v7Layer.IsElectricalLayer()
			? electrical.GetState_CopperThickness()
			: layer.LayerObject is PCB.IPCB_DielectricLayer dielectric ? dielectric.GetState_DielectricHeight() : 0;
		return new Contracts.BoardLayer
		{
			V7LayerId = v7Layer.ID,
			V6LayerId = (int)PCB.IPCB_LayerObjectHelper.V6_LayerID(layer.LayerObject),
			Thickness = measurementUnitsService.CoordsToPoints(thickness),
			Name = layer.LayerObject.GetState_LayerName(),
			MaskInverted = v7Layer.IsSolderMaskLayer(),
			IsOverlay = v7Layer.IsOverlayLayer(),
			IsPasteMask = v7Layer.IsPasteMaskLayer(),
			IsSolderMask = v7Layer.IsSolderMaskLayer(),
			IsElectrical = v7Layer.IsElectricalLayer(),
			IsMechanical = v7Layer.IsMechanicalLayer(),
			Color = BoardRetrievalHelper.GetLayerColor(context.Board, v7Layer)
		};
	}

	private BoardPrimitiveGeometry[] GetLayerGeometry(RetrieveDataContext context, LayerInfo layer)
	{
		// Computed once per layer because every via on the layer needs it.
		bool mechLayerForViaType = IsMechLayerForViaType(layer);
		List<BoardPrimitiveGeometry> retValue = [];
		// Each primitive runs through the same sequence: filter out vias and pads with nothing on
		// the layer, possibly swap text for a converted copy, build geometry, extract holes and
		// copper, tag the component and colour, then release the geometry and any copy.
		foreach (PCB.IPCB_Primitive boardCopperPrimitive in GetBoardCopperPrimitives(context, layer))
		{
			PCB.IPCB_Primitive primitive = boardCopperPrimitive;
			PCB.TObjectId objectId = PCB.IPCB_PrimitiveHelper.GetState_ObjectID(primitive);
			bool holesLeftOut = false;
			switch (objectId)
			{
				case PCB.TObjectId.eViaObject:
				{
					PCB.IPCB_Via via = (PCB.IPCB_Via)primitive;
					bool hasViaGeometry = HasViaGeometry(via, layer, mechLayerForViaType);
					holesLeftOut = HasVisStructureGeometry(via, layer, mechLayerForViaType);
					// A via is skipped only when it has no size on this layer and also no
					// via-structure geometry. Either one alone keeps it.
					if (!hasViaGeometry && !holesLeftOut)
					{
						continue;
					}
					break;
				}
				case PCB.TObjectId.ePadObject:
				{
					PCB.IPCB_Pad pad = (PCB.IPCB_Pad)primitive;
					// Pads with a zero or negative X size on this layer contribute nothing and are
					// skipped.
					if (pad.GetState_XSizeOnLayer((PCB.IV7_Layer)(object)layer.V7Layer) <= 0)
					{
						continue;
					}
					if (GlobalOptions.CustomMasks() && layer.V7Layer.IsPasteMaskLayer())
					{
						holesLeftOut = PCB.IPCB_PrimitiveHelper.GetState_Layer(pad) == PCB.TV6_Layer.eV6_MultiLayer;
					}
					break;
				}
				case PCB.TObjectId.eTextObject:
					// The replacement may be a replica rather than the board's own text object.
					// The replica is destroyed at the end of the loop.
					primitive = ProcessTextPrimitive((PCB.IPCB_Text)primitive);
					break;
			}
			PCB.IPCB_GeometryItems geometryItems = PCB.IPCB_GeometryMakerHelper.BuildGeometry(context.GeometryMaker, primitive);
			BoardPrimitiveGeometryItem[] boardHoleItems;
			// When holesLeftOut is set, such as a via with via-structure geometry on a drill or assembly
			// layer, or a multilayer pad on a paste layer with custom masks, its holes are left
			// out of BoardHoleItems.
			if (holesLeftOut)
			{
				boardHoleItems = Array.Empty<BoardPrimitiveGeometryItem>();
			}
			else
			{
				// Holes are taken from noLayer with the hole layer type, whereas copper and
				// cutouts come from this layer's V7 id.
				boardHoleItems = GetLayerGeometryItems(geometryItems, noLayer, PCB.TGeometryLayerType.eGeometryLayerType_Hole, cutouts: false);
			}
			BoardPrimitiveGeometryItem[] copperItems = GetLayerGeometryItems(geometryItems, layer.V7Layer, PCB.TGeometryLayerType.eGeometryLayerType_Copper, cutouts: false);
			BoardPrimitiveGeometryItem[] copperCutoutItems = GetLayerGeometryItems(geometryItems, layer.V7Layer, PCB.TGeometryLayerType.eGeometryLayerType_Copper, cutouts: true);
			// Component membership is read from the board's own primitive, not from a text
			// replica.
			bool inComponent = boardCopperPrimitive.GetState_InComponent();
			BoardPrimitiveGeometry boardPrimitiveGeometry = new BoardPrimitiveGeometry
			{
				PrimitiveType = GetPrimitiveType(objectId),
				CopperItems = copperItems,
				CopperCutoutItems = copperCutoutItems,
				BoardHoleItems = boardHoleItems,
				InComponent = inComponent
			};
			if (inComponent && NeedComponentDesignatorForLayer(layer))
			{
				PCB.IPCB_Component component = PCB.IPCB_PrimitiveHelper.GetState_Component(boardCopperPrimitive);
				boardPrimitiveGeometry.ComponentDesignator = GetComponentDesignator(component);
				boardPrimitiveGeometry.ComponentFootprint = GetFootprintDisplayName(component);
			}
			ApplyCustomStyle(primitive, boardPrimitiveGeometry);
			retValue.Add(boardPrimitiveGeometry);
			// The geometry COM object is released only after all three item arrays have been
			// extracted from it.
			System.Runtime.InteropServices.Marshal.FinalReleaseComObject(geometryItems);
			// Only a replica made by ProcessTextPrimitive is destroyed. Board-owned primitives are
			// left alone.
			if (primitive != boardCopperPrimitive)
			{
				PCB.IPCB_ServerInterfaceHelper.DestroyPCBObject(PCB.GlobalVars.PCBServer, ref primitive);
			}
		}
		return retValue.ToArray();
	}

	private void ApplyCustomStyle(PCB.IPCB_Primitive primitive, BoardPrimitiveGeometry geometry)
	{
		geometry.OverrideColor = GetPrimitiveOverrideColor(primitive);
	}

	/// <summary>
	/// Returns null for every primitive except a wire bond whose wire body exists and has its
	/// colour override set, and only when the wire bond improvements option is on.
	/// </summary>
	private Color? GetPrimitiveOverrideColor(PCB.IPCB_Primitive primitive)
	{
		// A wire bond (viewable object Wirebond) takes its colour override from its wire body's
		// 3D colour, only when that override is set.
		if (GlobalOptions.WireBondImprovements() && PCB.IPCB_PrimitiveHelper.GetState_ViewableObjectID(primitive) == PCB.TViewableObjectID.eViewableObject_Wirebond)
		{
			PCB.IPCB_ComponentBody wireBody = PCB.IPCB_WirebondHelper.GetState_WireBody((PCB.IPCB_Wirebond)primitive);
			if (wireBody != null && wireBody.GetOverrideColor())
			{
				uint bodyColor3D = wireBody.GetBodyColor3D();
				return ConvertColor(bodyColor3D);
			}
		}
		return null;
	}

	private Color ConvertColor(uint color)
	{
		// The low three bytes become red, green and blue in that order, and the top byte is
		// ignored. On a little-endian machine, 0x00FF8040 gives bytes 40, 80, FF, so R=0x40,
		// G=0x80, B=0xFF.
		byte[] bytes = BitConverter.GetBytes(color);
		return Color.FromRgb(bytes[0], bytes[1], bytes[2]);
	}

	private PCB.IPCB_Text ProcessTextPrimitive(PCB.IPCB_Text text)
	{
		PCB.IPCB_Text resultText = text;
		// A replica is made only when the text is visible, its underlying string starts with "."
		// or contains "'.", and its displayed text still equals that underlying string. The
		// replica shows the converted string, and the original object is never changed.
		if (!text.IsHidden() && text.GetState_UnderlyingString() is string underlyingString && (underlyingString.StartsWith(".") || underlyingString.Contains("'.")) && underlyingString == text.GetState_Text())
		{
			resultText = (PCB.IPCB_Text)PCB.IPCB_PrimitiveHelper.Replicate(text);
			resultText.SetState_Text(text.GetState_ConvertedString());
			resultText.GraphicallyInvalidate();
		}
		return resultText;
	}

	/// <summary>
	/// The iterator is created lazily on first enumeration. The finally block destroys it when the
	/// foreach finishes or the enumerator is disposed early.
	/// </summary>
	private IEnumerable<PCB.IPCB_Primitive> GetBoardCopperPrimitives(RetrieveDataContext context, LayerInfo layer)
	{
		PCB.IPCB_Board board = context.Board;
		PCB.IPCB_BoardIterator iterator = PCB.IPCB_BoardHelper.BoardIterator_Create(board);
		try
		{
			PCB.TObjectSet objectSet;
			// On a poured plane layer only split planes, pads and vias are collected. All other
			// layers use the eight copper-type object kinds below.
			if (board is PCB.IPCB_BoardEx boardEx && boardEx.IsPlaneLayerIsPoured((PCB.IV7_Layer)(object)layer.V7Layer))
			{
				PCB.TObjectSet planeObjectSet = new PCB.TObjectSet();
				planeObjectSet.Add(PCB.TObjectId.eSplitPlaneObject);
				planeObjectSet.Add(PCB.TObjectId.ePadObject);
				planeObjectSet.Add(PCB.TObjectId.eViaObject);
				objectSet = planeObjectSet;
			}
			else
			{
				PCB.TObjectSet copperObjectSet = new PCB.TObjectSet();
				copperObjectSet.Add(PCB.TObjectId.eArcObject);
				copperObjectSet.Add(PCB.TObjectId.eTrackObject);
				copperObjectSet.Add(PCB.TObjectId.ePadObject);
				copperObjectSet.Add(PCB.TObjectId.ePolyObject);
				copperObjectSet.Add(PCB.TObjectId.eRegionObject);
				copperObjectSet.Add(PCB.TObjectId.eTextObject);
				copperObjectSet.Add(PCB.TObjectId.eFillObject);
				copperObjectSet.Add(PCB.TObjectId.eViaObject);
				objectSet = copperObjectSet;
			}
			PCB.IPCB_AbstractIteratorHelper.AddFilter_ObjectSet(iterator, objectSet);
			iterator.AddFilter_ObjectSet(new DXP.TransportSet(DXP.SetHelper<PCB.TObjectId>.GetSetMask(objectSet, objectSet.Count)));
			PCB.IPCB_LayerSet layerSet = PCB.IPCB_LayerSetUtilsHelper.CreateLayerSet(PCB.IPCB_ServerInterfaceHelper.LayerSet(PCB.GlobalVars.PCBServer));
			PCB.TV6_Layer v6Layer = PCB.IPCB_LayerObjectHelper.V6_LayerID(layer.LayerObject);
			PCB.IPCB_LayerSetHelper.Include(layerSet, layer.V7Layer);
			// Top paste and top solder layers also pull in the primitives of the top-side copper
			// layers. The bottom pair does the same for the bottom side.
			if (v6Layer == PCB.TV6_Layer.eV6_TopPaste || v6Layer == PCB.TV6_Layer.eV6_TopSolder)
			{
				AddVisibleLayers(layerSet, topSide: true, context.BoardData);
			}
			if (v6Layer == PCB.TV6_Layer.eV6_BottomPaste || v6Layer == PCB.TV6_Layer.eV6_BottomSolder)
			{
				AddVisibleLayers(layerSet, topSide: false, context.BoardData);
			}
			// The multilayer is always included so that through-hole pads and vias are found on
			// every layer.
			PCB.IPCB_LayerSetHelper.Include(layerSet, new PCB.V7_Layer(PCB.TV6_Layer.eV6_MultiLayer));
			iterator.AddFilter_IPCB_LayerSet(layerSet);
			PCB.IPCB_Primitive primitive = PCB.IPCB_AbstractIteratorHelper.FirstPCBObject(iterator);
			while (primitive != null)
			{
				yield return primitive;
				primitive = PCB.IPCB_AbstractIteratorHelper.NextPCBObject(iterator);
			}
		}
		finally
		{
			PCB.IPCB_BoardHelper.BoardIterator_Destroy(board, ref iterator);
		}
	}

	private void AddVisibleLayers(PCB.IPCB_LayerSet layerSet, bool topSide, IDocumentBoardData boardData)
	{
		Dictionary<string, BoardLayerStack> stacks = boardData?.LayerStack?.Stacks;
		// With no stack data, or with a single stack, only the plain top or bottom copper layer is
		// added.
		if (stacks == null || stacks.Count <= 1)
		{
			if (topSide)
			{
				PCB.IPCB_LayerSetHelper.Include(layerSet, new PCB.V7_Layer(PCB.TV6_Layer.eV6_TopLayer));
			}
			else
			{
				PCB.IPCB_LayerSetHelper.Include(layerSet, new PCB.V7_Layer(PCB.TV6_Layer.eV6_BottomLayer));
			}
		}
		else
		{
			IEnumerable<uint> visibleLayers = LayerStackHelper.GetVisibleLayers(stacks.Values, topSide ? BoardAssemblyViewSide.Top : BoardAssemblyViewSide.Bottom);
			foreach (uint item in visibleLayers)
			{
				// Ids from LayerStackHelper are cast to TV6_Layer before being wrapped as V7
				// layers.
				PCB.IPCB_LayerSetHelper.Include(layerSet, new PCB.V7_Layer((PCB.TV6_Layer)item));
			}
		}
	}

	/// <summary>
	/// Returns null rather than an item when the layer data holds no arcs, unis or polygons for the
	/// requested cutout mode.
	/// </summary>
	private BoardPrimitiveGeometryItem ExtractLayerGeometryPrimitive(PCB.IPCB_GeometryLayerData layerData, bool cutout)
	{
		BoardPrimitiveGeometryItem boardPrimitiveGeometryItem = new BoardPrimitiveGeometryItem
		{
			Arcs = GetPrimitiveGeometryArcs(layerData, cutout),
			Unis = GetPrimitiveGeometryUnis(layerData, cutout),
			Polygons = GetPrimitiveGeometryPolygons(layerData, cutout)
		};
		if (IsPrimitiveGeometryItemEmpty(boardPrimitiveGeometryItem))
		{
			return null;
		}
		return boardPrimitiveGeometryItem;
	}

	private bool IsPrimitiveGeometryItemEmpty(BoardPrimitiveGeometryItem item)
	{
		// The three arrays always come from the Get methods below, so they are non-null.
		if (item.Arcs.Length == 0 && item.Unis.Length == 0)
		{
			return item.Polygons.Length == 0;
		}
		return false;
	}

	private BoardGeometryPolygon[] GetPrimitiveGeometryPolygons(PCB.IPCB_GeometryLayerData layerData, bool getCutouts)
	{
		// The array is sized for every polygon, then trimmed at the end because cut-in and cut-out
		// polygons are skipped.
		BoardGeometryPolygon[] polygons = new BoardGeometryPolygon[layerData.PolyCount(getCutouts)];
		int polygonCount = 0;
		for (int i = 0; i < layerData.PolyCount(getCutouts); i++)
		{
			layerData.Poly(getCutouts, i, out var poly, out var IsCutin, out var IsCutout, out var XX, out var XY, out var XOffset, out var YX, out var YY, out var YOffset, out var Rotation, out var Scale, out var MirrorFlag, out var Processed, out var contourFlags, out var color);
			if (IsCutin || IsCutout)
			{
				continue;
			}
			// WPF Matrix takes (m11, m12, m21, m22, offsetX, offsetY), so x' = x·XX + y·XY +
			// XOffset and y' = x·YX + y·YY + YOffset. The transform is applied in board
			// coordinates before conversion to points.
			Matrix matrix = new Matrix(XX, YX, XY, YY, XOffset, YOffset);
			Point[] vertices = new Point[poly.VertexCount()];
			for (int j = 0; j < vertices.Length; j++)
			{
				poly.GetVertex(j, out var XV, out var YV);
				Point point = new Point(XV, YV);
				point = matrix.Transform(point);
				point = measurementUnitsService.CoordsToPoints(point);
				vertices[j] = point;
			}
			int lineIndexCount = poly.LineIndexCount();
			// Capacity assumes about two indices per contour. The shared buffer is as long as the
			// whole index list, so no single contour can overflow it.
			List<Point[]> contours = new List<Point[]>(lineIndexCount / 2);
			Point[] contourPoints = new Point[lineIndexCount];
			int contourLength = 0;
			// The line indices list vertex numbers, and -1 closes a contour. For example,
			// 0,1,2,-1,3,4,5,-1 gives two three-point contours. Points after the last -1 are not
			// added, and repeated -1 values add no empty contours.
			for (int k = 0; k < lineIndexCount; k++)
			{
				int lineIndex = poly.GetLineIndex(k);
				if (lineIndex == -1)
				{
					if (contourLength > 0)
					{
						Point[] contour = new Point[contourLength];
						Array.Copy(contourPoints, contour, contour.Length);
						contourLength = 0;
						contours.Add(contour);
					}
				}
				else
				{
					contourPoints[contourLength] = vertices[lineIndex];
					contourLength++;
				}
			}
			polygons[polygonCount] = new BoardGeometryPolygon
			{
				Contours = contours.ToArray()
			};
			polygonCount++;
		}
		BoardGeometryPolygon[] result = new BoardGeometryPolygon[polygonCount];
		Array.Copy(polygons, result, result.Length);
		return result;
	}

	private BoardGeometryArc[] GetPrimitiveGeometryArcs(PCB.IPCB_GeometryLayerData layerData, bool getCutouts)
	{
		BoardGeometryArc[] array = new BoardGeometryArc[layerData.ArcCount(getCutouts)];
		for (int i = 0; i < layerData.ArcCount(getCutouts); i++)
		{
			layerData.Arc(getCutouts, i, out var CX, out var CY, out var SA, out var EA, out var Radius, out var ArcWidth, out var StepAngle, out var Processed, out var Color);
			array[i] = new BoardGeometryArc
			{
				Center = measurementUnitsService.CoordsToPoints(new PCB.CoordPoint
				{
					X = (int)CX,
					Y = (int)CY
				}),
				StartAngle = MathService.ToDegrees(SA),
				EndAngle = MathService.ToDegrees(EA),
				Radius = measurementUnitsService.CoordsToPoints(Radius),
				Thickness = measurementUnitsService.CoordsToPoints(ArcWidth)
			};
		}
		return array;
	}

	private BoardGeometryUni[] GetPrimitiveGeometryUnis(PCB.IPCB_GeometryLayerData layerData, bool getCutouts)
	{
		BoardGeometryUni[] array = new BoardGeometryUni[layerData.UniCount(getCutouts)];
		for (int i = 0; i < layerData.UniCount(getCutouts); i++)
		{
			layerData.Uni(getCutouts, i, out var CX, out var CY, out var DX, out var DY, out var W, out var H, out var Radius, out var Flags, out var Processed, out var Color);
			array[i] = new BoardGeometryUni
			{
				Location = measurementUnitsService.CoordsToPoints(new PCB.CoordPoint
				{
					X = (int)CX,
					Y = (int)CY
				}),
				Direction = new Vector(DX, DY),
				Size = new Size(measurementUnitsService.CoordsToPoints(W), measurementUnitsService.CoordsToPoints(H)),
				Radius = measurementUnitsService.CoordsToPoints(Radius)
			};
		}
		return array;
	}
}
