using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Melnotro.Designer.Mechatronic.Contracts;
using PCB;

namespace Melnotro.Designer.Mechatronic.Platform
{
	/// <summary>
	/// Provides methods for convenient access to internal Melnotro functionality.
	/// </summary>
	internal static partial class AdBoardUtil
	{
		#region Public interface

		#region Help methods

		/// <summary>
		/// Returns null when no PCB server is available; callers in this file dereference it
		/// without checking.
		/// </summary>
		public static IPCB_Board Board
		{
			get
			{
				IPCB_ServerInterface pcbServer = GlobalVars.PCBServer;
				if (pcbServer == null)
				{
					return null;
				}
				return IPCB_ServerInterfaceHelper.GetCurrentPCBBoard(pcbServer);
			}
		}

		/// <summary>
		/// The default coordinate translation of the pcb board.
		/// </summary>
		public static BoardPoint BoardCoordinateTranslation()
		{
			return BoardCoordinateTranslation(Board);
		}

		/// <summary>
		/// The coordinate translation of the given pcb board.
		/// </summary>
		public static BoardPoint BoardCoordinateTranslation(IPCB_Board board)
		{
			var translation = new BoardPoint(board.GetState_WorldXOrigin(), board.GetState_WorldYOrigin());

			// Int32.MinValue on X marks an unset origin; both axes are then reset to zero.
			if (translation.X == Int32.MinValue)
			{
				//We need to treat a null translation as a zero translation, since the null translation is also relative to the zero.
				translation.X = 0;
				translation.Y = 0;
			}

			return translation;
		}

		/// <summary>
		/// Get the server board primitives of the current PCB design.
		/// </summary>
		public static IPCB_Primitive[] GetBoardPrimitives(IPCB_Board board)
		{
			List<IPCB_Primitive> boardPrimitives = new List<IPCB_Primitive>();
			IPCB_BoardIterator iter = board.BoardIterator_Create();
			try
			{
				iter.SetState_FilterAll();
				bool warnVias = false;
				bool warnPads = false;

				IPCB_Primitive pcbObject = (IPCB_Primitive)iter.FirstPCBObject();
				while (pcbObject != null)
				{
					try
					{
						TObjectId objectType = IPCB_PrimitiveHelper.GetState_ObjectID(pcbObject);

						bool addPrimitive = false;

						if (objectType == TObjectId.eComponentObject
							|| objectType == TObjectId.ePadObject
							|| objectType == TObjectId.ePolyObject
							|| objectType == TObjectId.eFillObject
						    || objectType == TObjectId.eArcObject
						    || objectType == TObjectId.eRegionObject)
						{
							addPrimitive = true;
						}
						else if (objectType == TObjectId.eTrackObject)
						{
							if (warnVias)
							{
								addPrimitive = true;	
							}
						}
						else if (objectType == TObjectId.eViaObject)
						{
							if (warnPads)
							{
								addPrimitive = true;						
							}
						}

						if (addPrimitive)
						{
							boardPrimitives.Add(pcbObject);
						}

						// The next object is fetched inside the try, so a failure while advancing
						// is reported against the current primitive.
						pcbObject = (IPCB_Primitive)iter.NextPCBObject();
					}
					catch (Exception ex)
					{
						string message = "Exception while get board primitive. Primitive type: " + pcbObject.GetState_ObjectIDString() + ", primitive identifier: " + pcbObject.GetState_Identifier();
						throw new InformationMessageException(message, ex);
					}
				}
			}
			finally
			{
				// The iterator is always destroyed, even when a primitive throws.
				board.BoardIterator_Destroy(ref iter);
			}
			return boardPrimitives.ToArray();
		}

		/// <summary>
		/// Repeatedly merges track segments into polylines until a full pass joins nothing, i.e.
		/// the count stays the same; an empty input returns an empty array.
		/// </summary>
		public static IEnumerable<BoardTrack> PackTrackSegmentsIntoPolylines(IEnumerable<IPCB_Track> segments)
		{
			if (!segments.Any())
			{
				return new BoardTrack[] { };
			}

			List<TrackPolylineBuildData> polylineBuildData = new List<TrackPolylineBuildData>(segments.Select(x => new TrackPolylineBuildData(Board, x)));

			List<TrackPolylineBuildData> attachedPolylines;
			int iterationsCount;

			do
			{
				HashSet<TrackPolylineBuildData> toRemove = new HashSet<TrackPolylineBuildData>();
				attachedPolylines = new List<TrackPolylineBuildData>();
				iterationsCount = polylineBuildData.Count;
				while (polylineBuildData.Count > 0)
				{
					// Each pass takes the first build entry, attaches every other entry it can,
					// then removes it and the attached ones from the pending list.
					TrackPolylineBuildData first = polylineBuildData.First();
					foreach (TrackPolylineBuildData entry in polylineBuildData)
					{
						if (entry != first)
						{
							if (first.TryToAttachPolyline(entry))
							{
								toRemove.Add(entry);
							}
						}
					}
					attachedPolylines.Add(first);
					toRemove.Add(first);
					polylineBuildData.RemoveAll(x => toRemove.Contains(x));
					toRemove.Clear();
				}
				polylineBuildData = attachedPolylines;

			} while (iterationsCount != attachedPolylines.Count);

			return attachedPolylines
				.Select(x => x.ToTrack())
				.ToArray();
		}

		/// <summary>
		/// Throws one message listing all duplicates separated by commas; an empty collection does
		/// nothing.
		/// </summary>
		public static void EnsureNoDuplicateDesignators(ICollection<string> duplicateDesignators, string entityName)
		{
			if (duplicateDesignators.Count > 0)
			{
				StringBuilder sb = new StringBuilder();
				int i = 0;
				foreach (string duplicateDesignator in duplicateDesignators)
				{
					sb.Append(duplicateDesignator);
					i++;
					if (i < duplicateDesignators.Count)
					{
						sb.Append(", ");
					}
				}
				throw new InformationMessageException(string.Format("Duplicate {0} designators detected: {1}. All the {0} designators must be unique.", entityName, sb.ToString()));
			}
		}

		public static string GetComponentDesignator(IPCB_Component component)
		{
			string designator = component.GetState_Identifier();

			// Add the most variant ID if component is assembly variant
			var uniqueId = component.GetState_SourceUniqueId();
			if (uniqueId != null)
			{
				// Text after the first '@' in the source unique id is appended as a variant
				// suffix, e.g. id "X@2" gives designator "R1_VARIANT_2".
				int position = uniqueId.IndexOf('@');
				if (position != -1)
				{
					string mostVariantId = uniqueId.Substring(position + 1, uniqueId.Length - position - 1);

					if (mostVariantId != null)
						designator = designator + "_VARIANT_" + mostVariantId;
				}
			}
			return designator;
		}

		public static string RemoveIllegalCharactersInModelName(string str)
		{
			// Each listed character becomes an underscore, e.g. "a b/c" gives "a_b_c".
			return str.Replace('\\', '_').Replace('/', '_').Replace(':', '_').Replace('%', '_').
				Replace(' ', '_').Replace('|', '_').Replace('[', '_').Replace(']', '_').
				Replace('*', '_').Replace('"', '_');
		}

		/// <summary>
		/// The component type id of a vault component: its reference (footprint, comment or HRID) and the vault's
		/// GUID joined as "reference_vault" and cleaned like a model name, the form PcbExporter gives a board
		/// component's type ("pattern_libref").
		/// </summary>
		public static string BuildComponentTypeID(string reference, string vaultGuid)
		{
			return RemoveIllegalCharactersInModelName((reference ?? "") + "_" + vaultGuid);
		}
		#endregion Help methods

		#region Layer stackup

		public static BoardLayer[] GetLayers()
		{
			List<BoardLayer> boardLayers = new List<BoardLayer>();

			IPCB_Board board = AdBoardUtil.Board;
			var layerStack = board.GetState_LayerStack();
			IPCB_LayerObjectIterator iter = layerStack.Iterator();
			// An empty layer stack returns an empty array before the do-while reads a layer.
			if (!iter.First())
			{
				return new BoardLayer[0];
			}

			do
			{
				var layer = iter.LayerObject();
				V7_Layer layerId = new V7_Layer(layer.V7_LayerID());
				// Layers default to inner; only signal layers flagged top or bottom change
				// position.
				BoardLayer boardLayer = new BoardLayer { Name = layer.GetState_LayerName(), LayerPosition = BoardLayerPosition.Inner };
				bool shouldSkipLayer = false;

				if (layerId.IsElectricalLayer())
				{
					boardLayer.Thickness = ((IPCB_ElectricalLayer)layer).GetState_CopperThickness();
					if (layerId.IsSignalLayer())
					{
						boardLayer.LayerType = BoardLayerType.Signal;
						if (layerId.IsTopLayer())
						{
							boardLayer.LayerPosition = BoardLayerPosition.Top;
						}
						else if (layerId.V6Layer() == TV6_Layer.eV6_BottomLayer)
						{
							boardLayer.LayerPosition = BoardLayerPosition.Bottom;
						}
					}
					else
					{
						boardLayer.LayerType = BoardLayerType.Plane;
					}
				}
				else if (layer is IPCB_DielectricLayer && !layerId.IsTopSolder() &&
					!layerId.IsBottomSolder() && !layerId.IsPasteMaskLayer())
				{
					boardLayer.Thickness = ((IPCB_DielectricLayer)layer).GetState_DielectricHeight();
					boardLayer.LayerType = BoardLayerType.Dielectric;
				}
				else
				{
					shouldSkipLayer = true;
				}

				if (!shouldSkipLayer)
				{
					boardLayers.Add(boardLayer);
				}
			} while (iter.Next());

			return boardLayers.ToArray();
		}

		public static int GetLayerThickness(IPCB_LayerObject layer)
		{
			V7_Layer layerId = new V7_Layer(layer.V7_LayerID());
			if (layerId.IsElectricalLayer())
			{
				return ((IPCB_ElectricalLayer)layer).GetState_CopperThickness();
			}
			else if (layer is IPCB_DielectricLayer)
			{
				return ((IPCB_DielectricLayer)layer).GetState_DielectricHeight();
			}
			// Layers that are neither electrical nor dielectric count as zero thickness.
			return 0;
		}
		#endregion Layer stackup
		#endregion Public interface

		#region Private interface

		/// <summary>
		/// Color of the board in default theme.
		/// </summary>
		public static uint BoardColor
		{
			get
			{
				// The substrate colour region is a V7-only layer that the host declarations here do not name, so the
				// board's top solder mask colour of the current 3D theme (what the board shows in 3D) is used.
				return Board.GetState_ViewConfigTopSolderMaskColor3D();
			}
		}

		/// <summary>
		/// Copies the properties from the given BoardHole to the given IPCB_Pad.
		/// </summary>
		public static void SetPadPropertiesFromHole(IPCB_Pad pad, BoardHole hole)
		{
			pad.SetState_XLocation(hole.Location.X);
			pad.SetState_YLocation(hole.Location.Y);
			pad.SetState_Rotation(hole.Rotation);

			switch (hole.HoleType)
			{
				case HoleType.Round:
					pad.SetState_HoleType(TExtendedHoleType.eRoundHole);
					pad.SetState_HoleSize(hole.Diameter);
					break;
				case HoleType.Square:
					pad.SetState_HoleType(TExtendedHoleType.eSquareHole);
					pad.SetState_HoleWidth(hole.Size.X);
					pad.SetState_HoleSize(hole.Size.Y);
					break;
				case HoleType.Slot:
					pad.SetState_HoleType(TExtendedHoleType.eSlotHole);
					pad.SetState_HoleWidth(hole.Size.X);
					pad.SetState_HoleSize(hole.Size.Y);
					break;
				default:
					// Any hole type other than round, square or slot throws.
					throw new Exception();
			}

			// Plating is set after the hole shape in every handled case.
			pad.SetState_Plated(hole.IsPlated);
		}

		/// <summary>
		/// Creates a new IPCB_Pad and sets all the properties that are provided by the given BoardHole and returns it.
		/// </summary>
		/// <param name="hole"></param>
		/// <returns></returns>
		public static IPCB_Pad CreatePcbPadForHole(BoardHole hole)
		{
			var pad = (IPCB_Pad)IPCB_ServerInterfaceHelper.PCBObjectFactory(GlobalVars.PCBServer, TObjectId.ePadObject, TDimensionKind.eNoDimension, TObjectCreationMode.eCreate_Default);
			SetPadPropertiesFromHole(pad, hole);
			return pad;
		}
		#endregion Private interface
	}
}
