/*
 * Rebuilds the Creo geometry of a board's copper stack after a set of collaboration changes. It
 * produces one sub-assembly per copper layer, one sub-assembly of plated-hole and via barrels, and
 * via cuts in the board outline part. The constructor reduces the change list to a few item lists
 * and flags. ProcessCopperLayers then removes outdated components, rebuilds each affected layer
 * from its SVG model, and rebuilds the inter-layer geometry when the stack or the holes changed.
 * Each layer part is built by turning SVG regions into contours, nesting them in a contour tree,
 * and extruding every nesting level as cut or added material in batches of curve segments.
 * Existing parts and sub-assemblies are reused by name after their old features are stripped, and
 * names are kept to 31 characters with a hash suffix and ValidateCreoFileName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Melnotro.Designer.Mechatronic.Plugin;
using CreoApp.CreoHost;
using Point = Melnotro.Designer.Mechatronic.Contracts.BoardPoint;
using System.IO;
using System.Diagnostics;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Common;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting
{
	class CopperLayersWorkshop
	{
		private readonly BoardContext boardContext;

		/// <summary>
		/// Copper layer and copper model items of any change type except Removed, so updated items
		/// are included. RetrieveSvgModelFromLayer checks against these to decide whether a layer
		/// is reloaded.
		/// </summary>
		private readonly List<DesignChangeItem> addedLayerItems;
		/// <summary>
		/// Copper layer and copper model items of any change type except Added, so updated items
		/// are included. RemoveCopperGeometryLayers checks against these to decide which existing
		/// layer components are deleted.
		/// </summary>
		private readonly List<DesignChangeItem> removedLayerItems;
		private readonly List<DesignChangeItem> holesShapeChangesItems;
		/// <summary>
		/// True when the board thickness changed or any copper item was added or removed.
		/// IsChangedLayer then reports every named layer as changed, and the inter-layer geometry
		/// is rebuilt.
		/// </summary>
		private readonly bool interCopperIsChanged;
		/// <summary>
		/// True when the change set has any silkscreen layer change. Like interCopperIsChanged, it
		/// makes IsChangedLayer report every named layer as changed.
		/// </summary>
		private readonly bool isSilkscreenChanged;

		private readonly IErrorHandlingService errorHandlingService;

		private readonly DecalImageMaker decalImageMaker;

		private readonly IBoardGeometryService boardGeometryService;
        private readonly IMeasurementUnitsService measurementUnitsService;

        /// <summary>
        /// Converts board units to Creo units with AdToCreo. Every length and offset passed to Creo
        /// features goes through it.
        /// </summary>
        private GeometryTransformService transformService;

		/// <summary>
		/// Upper limit on the curve segments collected into one sketch before
		/// AddExtrudeFeaturesWithHolesToPart starts a new sketch and extrude for the same contour
		/// level.
		/// </summary>
		private const int MaximumCurveSegmentsPerFeature = 100;


		public CopperLayersWorkshop(IList<DesignChangeItemsViewModel> changes, BoardContext boardCntxt,
			GeometryTransformService transfService, DecalImageMaker decalImageMaker, IBoardGeometryService boardGeometryService, IMeasurementUnitsService measurementUnitsService,
			IErrorHandlingService errorHandlingService)
		{
			boardContext = boardCntxt;

			// All four change-derived values are computed once here, so an instance reflects a
			// single change set. The interCopperIsChanged expression reads the added and removed
			// lists, which is why they are filled first.
			addedLayerItems = FindAddedCoppers(changes);
			removedLayerItems = FindRemovedCoppers(changes);
			holesShapeChangesItems = FindHolesChangesItems(changes);

			// Example: a change list with one OutlineChanged item whose details contain
			// "Thickness" and no copper items still sets this flag, which forces every layer and
			// the inter-layer geometry to be rebuilt.
			interCopperIsChanged =
				FindBoardThicknessChange(changes.SelectMany(c => c.Changes).ToList()) ||
				addedLayerItems.Any() || removedLayerItems.Any();

			isSilkscreenChanged = DesignChangeUtils.GetSilkscreenLayerChanges(changes.SelectMany(c => c.Changes)).Any();

			transformService = transfService;
			this.decalImageMaker = decalImageMaker;
			this.boardGeometryService = boardGeometryService;
			this.measurementUnitsService = measurementUnitsService;
			this.errorHandlingService = errorHandlingService;
		}

		/// <summary>
		/// Поиск добавленных в процессе коллаборации медных слоев.
		/// </summary>
		private List<DesignChangeItem> FindAddedCoppers(IList<DesignChangeItemsViewModel> changes)
		{
			// The items from every view model are flattened into one list. Each item has
			// ChangeType not equal to Removed and is a copper layer or a copper model.
			var addedCoppersChanges = new List<DesignChangeItem>();

			foreach (var modelChanges in changes)
			{
				var newObjects = modelChanges.Changes
					.Where(x => x.ChangeType != DataChangeType.Removed && (x.ObjectType == DataChangeObjectType.CopperLayer || x.ObjectType == DataChangeObjectType.CopperModel)).ToList();

				addedCoppersChanges.AddRange(newObjects);
			}

			return addedCoppersChanges;
		}

		/// <summary>
		/// True if any OutlineChanged item lists "Thickness" among its outline change details. With
		/// no outline changes, Any returns false.
		/// </summary>
		private bool FindBoardThicknessChange(IList<DesignChangeItem> changes)
		{
			// Every outline change is checked for a "Thickness" entry in its details.
			return changes.Where(x => x.ChangeType == DataChangeType.OutlineChanged).Any(c => c.BoardOutlineChangeDetails.Contains("Thickness"));
		}

		/// <summary>
		/// Поиск удаленных в процессе коллаборации слоев.
		/// </summary>
		private List<DesignChangeItem> FindRemovedCoppers(IList<DesignChangeItemsViewModel> changes)
		{
			// Mirror of FindAddedCoppers. It keeps items whose ChangeType is not Added, so an
			// Updated copper item ends up in both lists.
			var removedCoppersChanges = new List<DesignChangeItem>();

			foreach (var modelChanges in changes)
			{
				var removedObjects = modelChanges.Changes
					.Where(x => x.ChangeType != DataChangeType.Added && (x.ObjectType == DataChangeObjectType.CopperLayer || x.ObjectType == DataChangeObjectType.CopperModel)).ToList();

				removedCoppersChanges.AddRange(removedObjects);
			}

			return removedCoppersChanges;
		}

		private List<DesignChangeItem> FindHolesChangesItems(IList<DesignChangeItemsViewModel> changes)
		{
			// Only Updated hole items are collected. A non-empty result makes ProcessCopperLayers
			// rebuild the inter-layer barrels even when the copper stack is unchanged.
			List<DesignChangeItem> holesChanges = new List<DesignChangeItem>();

			foreach (var modelChanges in changes)
			{
				var foundChanges = modelChanges.Changes
					.Where(x => x.ChangeType == DataChangeType.Updated
					&& x.ObjectType == DataChangeObjectType.Hole);


				holesChanges.AddRange(foundChanges);
			}

			return holesChanges;
		}

		/// <summary>
		/// Определение, что был изменен конкретный слой.
		/// </summary>
		private bool IsChangedLayer(string layerName, string layerModelDisplayName, List<DesignChangeItem> changedItems)
		{
			// A match is a CopperModel item whose designator equals the model display name, or a
			// CopperLayer item whose designator equals the layer name.
			var specificLayerChange = changedItems
				.FirstOrDefault(x => (x.ObjectDesignator == layerModelDisplayName && x.ObjectType == DataChangeObjectType.CopperModel) ||
					(x.ObjectDesignator == layerName && x.ObjectType == DataChangeObjectType.CopperLayer));

			// A component or layer without a name never counts as changed, even when a global flag
			// is set, so RemoveCopperGeometryLayers leaves unnamed components in place.
			if (String.IsNullOrEmpty(layerName)) return false;

			// Должны учитываться также и изменения внутренних слоёв, т.к. у них меняется толщина
			// Также нужно учитывать толщину шелкографических слоев
			return specificLayerChange != null || interCopperIsChanged || isSilkscreenChanged;
		}

		/// <summary>
		/// Cuts the via holes out of the board outline part. It runs one cut per group of vias that
		/// share the same start and end layer.
		/// </summary>
		private void CutViasFromBoardPart(IDesignData boardData, IEnumerable<BoardVia> vias)
		{
			ShapeUtils.GetLayersZOffset(boardContext.BoardData.BoardLayers);

			var viasGroups = vias.GroupBy(v => new { v.StartLayerName, v.EndLayerName });
			// Suffix that keeps the cut feature names distinct between groups: the first group
			// gets ViaLayerName plus 0, the next plus 1, and so on. A skipped group does not use
			// up a number.
			int viaSuffix = 0;
			foreach (var viasGroup in viasGroups)
			{
				BoardLayer startLayer = boardContext.BoardData.BoardLayers.FirstOrDefault(l => l.Name == viasGroup.Key.StartLayerName);
				BoardLayer endLayer = boardContext.BoardData.BoardLayers.FirstOrDefault(l => l.Name == viasGroup.Key.EndLayerName);

				// A group whose start or end layer name is not found in BoardLayers gets no cut.
				if (startLayer != null && endLayer != null)
				{
					BoardZRange viasZRange;
					var holes = GetViasHoles(boardContext.BoardData, viasGroup.Select(g => g), startLayer, endLayer, out viasZRange);
					// The cut reaches one CopperInterLayerThickness past each via end. Example:
					// top 80, bottom 20 and thickness 2 give 82 and 18, so the cut is 64 deep and
					// its plane sits at 18, both converted to Creo units.
					var viaTop = CopperLayerUtils.GetViaTop(boardData, startLayer) + DesignConstants.CopperInterLayerThickness;
					var viaBottom = CopperLayerUtils.GetViaBottom(boardData, endLayer) - DesignConstants.CopperInterLayerThickness;
					string cutFileNameToReplace = $"{DesignConstants.CopperLayerPrefix}{DesignConstants.ViaLayerName}{viaSuffix}";
					AddCutsForHoleViasToAssembly(cutFileNameToReplace, boardContext.BoardOutlinePart, holes, transformService.AdToCreo(viaTop - viaBottom), transformService.AdToCreo(viaBottom));
					viaSuffix++;
				}
			}
		}

		/// <summary>
		/// Создание медных слоев в случае их изменения.
		/// </summary>
		public void ProcessCopperLayers(IDesignData boardData, bool updateVias)
		{
			// Outdated layer components are removed before any layer is rebuilt.
			// AddCopperGeometryLayer then adds fresh components for layers whose SVG model is
			// reloaded.
			RemoveCopperGeometryLayers();

			DateTime start = DateTime.Now;

			var layers = boardContext.BoardData.BoardLayers;
			if (layers == null) return;

			// Layers are placed from the top down, starting at the total stack thickness. Each
			// layer's offset is the running position after its own thickness is subtracted, which
			// is the Z of its bottom face. Example: thicknesses 10, 20 and 30 give offsets 50, 30
			// and 0.
			int currentPos = layers.Sum(x => x.Thickness);

			for (int i = 0; i < layers.Count; i++)
			{
				var layer = layers[i];

				currentPos -= layer.Thickness;

				AddCopperGeometryLayer(layer, boardContext.BoardData.CopperLayers, currentPos);
			}

			// The barrels and via cuts are rebuilt only when the stack changed or a hole was
			// updated. The old ones are removed first so that they are not duplicated.
			if (interCopperIsChanged || holesShapeChangesItems.Any())
			{
				RemoveInterLayerGeometry();

				var plattedHoles = boardContext.BoardData.Holes.Where(h => h.IsPlated);
				// With updateVias false, only plated holes are rebuilt, and no via barrels or via
				// cuts are made.
				var vias = updateVias ? boardContext.BoardData.Vias.ToList() : new List<BoardVia>();

				// When there are neither plated holes nor vias, the old inter-layer geometry is
				// still removed but nothing replaces it.
				if (plattedHoles.Any() || vias.Any())
				{
					AddInterLayerGeometry(boardData, plattedHoles, vias);

					CutViasFromBoardPart(boardData, vias);
				}
			}

			TimeSpan timeSpan = DateTime.Now - start;
			Console.WriteLine($"Total for all: {timeSpan}");
		}

		private IEnumerable<ProAssemblyComponent> GetLayerComponents()
		{
			// Each component feature of the board assembly is wrapped as a ProAssemblyComponent.
			// The query is lazy, so every enumeration reads the features again.
			var assemblyInspector = new AssemblyInspector(boardContext.Assembly);

			return assemblyInspector.GetFeatures().Where(f => f.FeatureType == (int)ProFeatureType.ComponentFeature).Select(f => ProAssemblyComponent.FromFeature(f));
		}

		private void RemoveCopperGeometryLayers()
		{
			// The method returns early only when there is no silkscreen change, no inter-copper
			// change and no removed copper item. In every other case each layer component is
			// examined.
			if (!isSilkscreenChanged && !interCopperIsChanged)
				if (removedLayerItems == null || !removedLayerItems.Any() )
					return;
			
			var layerComponents = GetLayerComponents();
			if (!layerComponents.Any())
				return;

			foreach (var comp in layerComponents)
			{
				// Components without a model are skipped. The layer name is read from the
				// component and the display name from its model, and these are the properties that
				// AddCopperGeometryLayer writes.
				var copperDefiniteModel = comp.ComponentModel?.AsSolid();
				if (copperDefiniteModel != null)
				{
					var currentLayerName = DocumentProperties.GetStringProperty(comp, "MelnotroMCAD_CopperLayerName");
					var currentLayerModelDisplayName = DocumentProperties.GetModelStringProperty(copperDefiniteModel, "MelnotroMCAD_ModelDisplayName");

					// Because IsChangedLayer also returns true for the global flags, a thickness
					// or silkscreen change removes every component that has a layer name.
					if (IsChangedLayer(currentLayerName, currentLayerModelDisplayName, removedLayerItems))
					{
						comp.Remove();
					}
				}
			}
		}

		/// <summary>
		/// Removes the inter-layer sub-assembly component and every via cut in the board outline
		/// part. These are the counterparts of what AddInterLayerGeometry and CutViasFromBoardPart
		/// add.
		/// </summary>
		private void RemoveInterLayerGeometry()
		{
			var layerComponents = GetLayerComponents();

			foreach (var comp in layerComponents)
			{
				var layerName = DocumentProperties.GetStringProperty(comp, "MelnotroMCAD_CopperLayerName");
				// Only the first component that carries the inter-layer name is removed, because
				// the loop stops after it.
				if (layerName == DesignConstants.InterLayerName)
				{
					comp.Remove();
					break;
				}
			}

			var assemblyInspector = new AssemblyInspector(boardContext.BoardOutlinePart);

			foreach (var f in assemblyInspector.GetFeatures().Where(f => f.IsCutViaFeature()))
			{
				// The sketch is looked up before its extrude is removed. The sketch is then
				// deleted as well, so no orphan sketch features are left in the outline part.
				var sketchFeature = ExtrudeFactory.GetSketcherFeature(f);

				f.Remove();

				if (sketchFeature != null)
				{
					sketchFeature.Remove();
				}
			}
		}

		/// <summary>
		/// Builds one part holding the copper for a set of holes. Plain holes get extruded rings,
		/// and counterbored or countersunk holes get revolved profiles. All of this sits in part
		/// coordinates from boardbottom up by thickness.
		/// </summary>
		private ProPart CreateInterLayerHolesPart(IEnumerable<BoardHole> holes, int thickness, int boardbottom, string copperIdentifier)
		{
			// The hash of the full identifier, written in hex (up to eight digits), is appended to
			// a truncated identifier so the name stays within 31 characters. Example: a
			// 40-character identifier with an eight-digit hash keeps its first 23 characters plus
			// the hash.
			string projName = copperIdentifier.GetHashCode().ToString("X");
			string name = copperIdentifier.Substring(0, Math.Min(copperIdentifier.Length, 31 - projName.Length)) + projName;
			string validatedPartName = ValidateCreoFileName(name, copperIdentifier);

			TemplateCube templateCube = new TemplateCube();
			var part = RetrieveCopperLayerPart(validatedPartName, ref templateCube);
			// When the part cannot be found or created, null is returned and the caller logs the
			// error.
			if (part == null)
			{
				return null;
			}

			var plattedHoles = holes.Where(h => h.CounterType == CounterType.None).ToList();
			if (plattedHoles.Any())
			{
				// The unvalidated name is used as the extrude feature name, while the validated
				// name names the part file.
				AddExtrudeToPart(name, part, plattedHoles, transformService.AdToCreo(thickness), false);
			}

			var counterholes = holes.Where(h => h.CounterType != CounterType.None).ToList();
			if (counterholes.Any())
			{
				AddCounterHolesCopperToPart(part, counterholes, thickness, boardbottom);
			}

			// The template cube is removed only after every feature is added and before the part
			// is saved.
			templateCube.Remove();
			part.Save();

			return part;
		}

		private void AddCounterHolesCopperToPart(ProPart part, IEnumerable<BoardHole> counterholes, int thickness, int boardbottom)
		{
			// Each hole is handled on its own. A failure at any step logs a warning and moves to
			// the next hole, and features already made for earlier holes stay in the part.
			foreach (var counterhole in counterholes)
			{
				var holeType = counterhole.HasCounterbore ? "counterbore" : "countersink";

				var position2D = new Point2D(transformService.AdToCreo(counterhole.Location.X), transformService.AdToCreo(counterhole.Location.Y));
				// The sketch plane is a top-type reference plane placed at the hole's Y location
				// in Creo units, and its name is built from the hole designator.
				var plane = DatumPlaneFeatures.CreateReferencePlane(part, Naming.CorrectName($"PLANE_{counterhole.Designator}"), position2D.Y,
					false, RefPlaneType.TopPlane, errorHandlingService);

				if (!plane.IsValid)
				{
					errorHandlingService.LogWarning($"Can't create copper for {holeType} hole '{counterhole.Designator}': plane in invalid");
					continue;
				}

				var sketchFeature = CreateCounterholeSketch(part, plane, counterhole, thickness, boardbottom);
				if (sketchFeature == null)
				{
					errorHandlingService.LogWarning($"Can't create copper for {holeType} hole '{counterhole.Designator}': cannot create sketch");
					continue;
				}

				// The sketch, which includes the centerline added in CreateCounterholeSketch, is
				// revolved a full 360 degrees as added material.
				var parameters = new RevolveFactory.Parameters
				{
					SketchFeature = sketchFeature,
					Name = Naming.CorrectName($"REVOLVE_{counterhole.Designator}"),
					Surface = false,
					RemoveMaterial = false,
					SketchModel = null,
					SketcherId = sketchFeature.ModelItemId,
					Direction = RevolveFactory.ProRevDirection.PRO_REV_CR_IN_SIDE_TWO,
					ToAngle = 360
				};

				var feature = RevolveFactory.CreateRevolve(part, parameters);
				if (feature == null)
				{
					errorHandlingService.LogWarning($"Can't create copper for {holeType} hole '{counterhole.Designator}': cannot create revolve");
					continue;
				}
			}
		}

		private ProFeature CreateCounterholeSketch(ProPart part, ProFeature plane, BoardHole counterhole, int thickness, int boardbottom)
		{
			ProFeature sketchFeature = null;

			try
			{
				// The hole supplies its own revolve profile for the given thickness and bottom. It
				// is converted into Creo sketch entities with a zero origin.
				var profile = counterhole.GetProfileForRevolve(thickness, boardbottom);

				var entlist = ShapesFactory.MakeEntities(new ComplexShape { Shapes = new GeometricShape[] { profile } },
					new Point(0, 0, 0), transformService, out _);

				// The centerline at the hole's X runs from the top of the copper (boardbottom +
				// thickness) down to boardbottom and serves as the revolve axis. Its direction is
				// reversed for holes on the top side.
				double x = transformService.AdToCreo(counterhole.Location.X);
				double y = transformService.AdToCreo(boardbottom + thickness);
				double y1 = transformService.AdToCreo(boardbottom);
				entlist.Add(new CurveSegment()
				{
					EntityId = -1,
					Entity = new ProEntityCLine2D
					{
						Point0 = (new Point2D(x, y)),
						Point1 = (new Point2D(x, y1))
					},
					Backward = counterhole.IsOnTop
				});

				// The sketch lies on the plane created for this hole and is oriented against the
				// part's FRONT and RIGHT datum planes.
				var properties = new SketchedCurveFactory.Properties()
				{
					Name = Naming.CorrectName($"SKETCH_{counterhole.Designator}"),
					Location = null,
					PlacementPlaneName = plane.ModelItemName,
					OrientPlaneName = "FRONT",
					FrontPlaneName = "RIGHT",
					PlaneOrientDirection = SketchedCurveFactory.ProSecOrientDirType.PRO_SEC_ORIENT_DIR_UP,
					PlaneViewDirection = SketchedCurveFactory.ProSecViewDirType.PRO_SEC_VIEW_DIR_SIDE_TWO,
				};

				sketchFeature = SketchedCurveFactory.CreateSketchedCurve(part, entlist, properties, false, false);
			}
			catch (Exception ex)
			{
				// Any exception while building the profile or the sketch is only logged. Null is
				// then returned, and AddCounterHolesCopperToPart skips the hole.
				errorHandlingService.Logger.Warn($"Can't create sketch for revolve for hole '{counterhole.Designator}'. Message: {ex.Message}");
			}

			return sketchFeature;
		}

		private IEnumerable<BoardHole> GetViasHoles(
			IDesignData boardData,
			IEnumerable<BoardVia> vias,
			BoardLayer startLayer, BoardLayer endLayer, out BoardZRange viasZRange)
		{
			var viasHoles = new List<BoardHole>();
			// Vias with a zero hole diameter produce no hole. Each remaining via becomes a round
			// hole whose size in X and Y equals its diameter.
			foreach (var via in vias.Where(v => v.HoleDiameter != 0))
			{
				viasHoles.Add(new BoardHole() { Location = via.Location, Diameter = via.HoleDiameter, Size = new Point(via.HoleDiameter, via.HoleDiameter, 0), HoleType = HoleType.Round }
				);
			}

			// The Z range spans from startLayer to endLayer. AddInterLayerGeometry uses it to
			// place the via part, while CutViasFromBoardPart ignores it.
			viasZRange = ShapeUtils.GetLayersZRange(boardData, startLayer, endLayer);

			return viasHoles;
		}

		/// <summary>
		/// Добавление трехмерного объекта внутреннего слоя.
		/// </summary>
		private void AddInterLayerGeometry(IDesignData boardData, IEnumerable<BoardHole> plattedHoles, IEnumerable<BoardVia> vias)
		{
			string projName = boardContext.Assembly.ModelName;

			// Every part created here is mapped to the Z range that gives its bottom placement in
			// the inter-layer sub-assembly.
			Dictionary<ProPart, BoardZRange> zRangeDict = new Dictionary<ProPart, BoardZRange>();
			if (plattedHoles.Any())
			{
				var zRange = ShapeUtils.GetTopBottomCopperLayersZRange(boardContext.BoardData);
				// Only the top and bottom thickness outputs of GetCollaborationLayersThickness are
				// used for the barrel height.
				CopperLayerUtils.GetCollaborationLayersThickness(boardData.CopperLayers, out int topThickness, out _, out int bottomThickness, out _);
				int bottom = 0;
				// The plated barrel spans the board minus the solder masks and sits at a
				// bottom of 0 inside its part; its Z placement comes from zRange when it is
				// assembled.
				int height = boardData.BoardThickness - topThickness - bottomThickness;

				// The "{0}" placeholder holds the literal 0, so the identifier is the inter-layer
				// name, then 0, then the assembly model name.
				string copperIdentifier = $"{DesignConstants.InterLayerName}{0}{projName}";

				var interLayerHolesPart = CreateInterLayerHolesPart(plattedHoles, height, bottom, copperIdentifier);
				if (interLayerHolesPart == null)
				{
					// A failed part is only logged and left out of the dictionary, and the
					// remaining parts are still assembled.
					errorHandlingService.LogError($"Cannot create inter layer part '{copperIdentifier}'");
				}
				else
				{
					zRangeDict[interLayerHolesPart] = zRange;
				}
			}

			if (vias.Any())
			{
				ShapeUtils.GetLayersZOffset(boardContext.BoardData.BoardLayers);
				// Vias are grouped by their start and end layer pair, and each pair gets its own
				// part. Example: vias from L1 to L4 and from L1 to L2 give two parts, whose
				// identifiers contain "L1-L4" and "L1-L2".
				var viasGroups = vias.GroupBy(v => new { v.StartLayerName, v.EndLayerName });
				foreach (var viasGroup in viasGroups)
				{
					BoardLayer startLayer = boardContext.BoardData.BoardLayers.FirstOrDefault(l => l.Name == viasGroup.Key.StartLayerName);
					BoardLayer endLayer = boardContext.BoardData.BoardLayers.FirstOrDefault(l => l.Name == viasGroup.Key.EndLayerName);

					if (startLayer != null && endLayer != null)
					{
						BoardZRange viasZRange;
						var holes = GetViasHoles(boardContext.BoardData, viasGroup.Select(g => g), startLayer, endLayer, out viasZRange);

						int viaTop = CopperLayerUtils.GetViaTop(boardData, startLayer);
						int viaBottom = CopperLayerUtils.GetViaBottom(boardData, endLayer);

						// Unlike the cut in CutViasFromBoardPart, the barrel height is the plain
						// span between via top and bottom with no extra thickness. It sits at a
						// bottom of 0 inside its part.
						var height = viaTop - viaBottom;
						var bottom = 0;

						string copperIdentifier = DesignConstants.ViasID + viasGroup.Key.StartLayerName + "-" + viasGroup.Key.EndLayerName + "_" + projName;
						var viaHolesPart = CreateInterLayerHolesPart(holes, height, bottom, copperIdentifier);
						if (viaHolesPart == null)
						{
							errorHandlingService.LogError($"Cannot create inter layer part '{copperIdentifier}'");
						}
						else
						{
							zRangeDict[viaHolesPart] = viasZRange;
						}
					}
				}
			}

			string assemblyName = $"{DesignConstants.InterLayerName}{projName}";
			string assemblyNameDeterminant = assemblyName.GetHashCode().ToString("X");
			// The same truncate-and-hash scheme as the part names, but the hash itself is passed
			// as the determinant to ValidateCreoFileName.
			string assemblyFileName = ValidateCreoFileName(assemblyName.Substring(0, Math.Min(assemblyName.Length, 31 - assemblyNameDeterminant.Length)) + assemblyNameDeterminant, assemblyNameDeterminant);

			var interLayerAsm = RetrieveCopperLayerSubAssembly(assemblyFileName);
			// If the sub-assembly cannot be obtained, the parts created above stay saved but are
			// not placed in any assembly.
			if (interLayerAsm == null)
			{
				errorHandlingService.LogError($"Failed to retrieve copper layer assembly '{assemblyFileName}'");
				return;
			}

			// Every barrel and via part takes the colour and opacity of the first model of the
			// first true-copper layer, or the default copper colour when there is none.
			var topLayer = boardContext.BoardData.CopperLayers.FirstOrDefault(l => l.IsTrueCopper());

			var topLayerColor = topLayer?.Models.FirstOrDefault()?.Color ?? ColorUtils.DefaultCopperColorUint;

			var topLayerOpacity = topLayer?.Models.FirstOrDefault()?.Opacity;

			// Identity 4x4 placement. The translation is in the last row, so indices 12, 13 and 14
			// hold X, Y and Z.
			var orientation = new double[]
			{
				1, 0, 0, 0,
				0, 1, 0, 0,
				0, 0, 1, 0,
				0, 0, 0, 1
			};

			foreach (var interLayerGeometryPart in zRangeDict.Keys)
			{
				// Each component gets its own copy of the matrix, so setting its Z does not change
				// the identity used to place the sub-assembly itself.
				var componentOrientation = orientation.Clone() as double[];

				// Only the Z translation is set, which puts the part at the bottom of its Z range.
				// X and Y stay at zero.
				componentOrientation[14] = transformService.AdToCreo(zRangeDict[interLayerGeometryPart].ZBottom);

				DocumentProperties.SetStringProperty(new ProAssemblyComponent(interLayerAsm, interLayerGeometryPart, componentOrientation), "MelnotroMCAD_Layer",
					interLayerGeometryPart.ModelName);

				ApplyCopperColor(interLayerGeometryPart, topLayerColor, topLayerOpacity);
			}

			// The inter-layer sub-assembly is added to the board assembly with an identity
			// placement. The CopperLayerName property written next is what
			// RemoveInterLayerGeometry searches for.
			var asm = new ProAssemblyComponent(boardContext.Assembly, interLayerAsm, orientation);
			DocumentProperties.SetStringProperty(asm, "MelnotroMCAD_Layer", assemblyName);
			DocumentProperties.SetStringProperty(asm, "MelnotroMCAD_CopperLayerName", DesignConstants.InterLayerName);

			DocumentProperties.SetModelStringProperty(interLayerAsm, "MelnotroMCAD_PartType", "InterLayer");

			interLayerAsm.Save();
		}

		/// <summary>
		/// Создание медного слоя.
		/// </summary>
		private void AddCopperGeometryLayer(BoardLayer layer, List<BoardCopperLayer> newCopperLayers, int layerZOffset)
		{
			using (var scopesLogger = new ScopesLogger(errorHandlingService))
			{
				// The board layer is matched to its copper layer by platform layer ID. Layers that
				// are neither copper nor collaboration layers are skipped.
				var copperLayer =
					newCopperLayers
						.Where(cl => cl.PlatformLayerID == layer.PlatformLayerID)
						.FirstOrDefault();

				// Добавлять медь нужно только для слоев медных и слоев координации
				if (copperLayer == null || !copperLayer.IsCopperCollaborationLayer())
					return;

				var layerModel = copperLayer.Models.FirstOrDefault();
				// The result is null unless the layer has an SVG model that appears among the
				// added or updated items. In that case nothing is rebuilt and the existing
				// component, if kept, stays as it was.
				var svgModel = RetrieveSvgModelFromLayer(copperLayer, layerModel, false);

				if (svgModel == null || !svgModel.Geometry.Any())
					return;

				int currentPos = layerZOffset;
				int thickness = copperLayer.Thickness;

				// Every contour is written into a separate Creo part
				// Next stage collects all created parts into a single assembly
				if (copperLayer.IsSolder())
				{
					// Solder layers are made thick enough to include the neighbouring true-copper
					// layer. On top, the offset is also lowered by the copper thickness so the
					// solder reaches down over it. Example: offset 100, solder 2 and copper 3 give
					// offset 97 and thickness 5.
					if (copperLayer.IsTopLayer())
					{
						// Для припоя добавляем толщину соответствующего медного слоя
						var layerCopper = newCopperLayers.Where(boardCopperLayer => boardCopperLayer.IsTopLayer()
						&& boardCopperLayer.IsTrueCopper()).FirstOrDefault();
						if (layerCopper != null)
						{
							thickness += layerCopper.Thickness;
							currentPos -= layerCopper.Thickness;
						}
					}
					else if (copperLayer.IsBottomLayer())
					{
						// Для припоя добавляем толщину соответствующего медного слоя
						var layerCopper = newCopperLayers.Where(boardCopperLayer => boardCopperLayer.IsBottomLayer()
						&& boardCopperLayer.IsTrueCopper()).LastOrDefault();
						if (layerCopper != null)
							thickness += layerCopper.Thickness;
					}
				}

				string projName = boardContext.Assembly.ModelName;
				int modelIndex = 0;
				// One part is made per SVG body, and modelIndex numbers them 0, 1, 2 in order.
				// Bodies whose part could not be created are dropped.
				var createdCopperPartsWithDecals = svgModel.Geometry.Select(body => MakeCopperLayerGeometryPart(body, copperLayer, projName, thickness, modelIndex++)).Where(p => p != null).ToList();
				string name = CopperLayerUtils.GetUiFriendlyName(copperLayer) + "_" + projName;
				string projectNameDeterminant = name.GetHashCode().ToString("X");
				// The sub-assembly for the layer is named from the layer's display name and the
				// project name, trimmed to 31 characters with a hash suffix.
				string validatedPartName = ValidateCreoFileName(name.Substring(0, Math.Min(name.Length, 31 - projectNameDeterminant.Length)) + projectNameDeterminant, projectNameDeterminant);

				// Getting assembly for copper layer
				string assemblyFilePath = Path.Combine(boardContext.Configuration.PartsLibraryFolderPath, validatedPartName);
				var generalCopperLayerAssembly = RetrieveCopperLayerSubAssembly(validatedPartName);

				if (generalCopperLayerAssembly == null)
				{
					errorHandlingService.LogError($"Failed to retrieve copper layer assembly '{validatedPartName}'");
					return;
				}

				// The default colour depends on whether the layer is solder or copper. A colour on
				// the layer model overrides it.
				uint color = copperLayer.IsSolder() ? ColorUtils.DefaultSolderColorUint : ColorUtils.DefaultCopperColorUint;
				if (layerModel != null)
				{
					if (layerModel.Color.HasValue)
					{
						color = layerModel.Color.Value;
						var layerColor = ColorUtils.GetColorFromRgb(color);
						scopesLogger.Trace($"For copper layer geometry {copperLayer.Name} use color (A = {layerColor.A}, R = {layerColor.R}, G = {layerColor.G}, B = {layerColor.B})");
					}
					else
					{
						scopesLogger.Debug($"For copper layer geometry {copperLayer.Name} use default copper color");
					}
				}

				// Adding parts in layer assembly
				foreach (var part in createdCopperPartsWithDecals)
				{
					// Every part is placed in the layer sub-assembly without any transform. The
					// layer's position is applied once when the sub-assembly is placed in the
					// board.
					var component = new ProAssemblyComponent(generalCopperLayerAssembly, part, GeometryTransformService.EmptyCreoTransform);

					ApplyCopperColor(part, color, layerModel?.Opacity);

					// Сохраняем тип детали в документ для сборки
					DocumentProperties.SetModelStringProperty(part, "MelnotroMCAD_PartType", "CopperLayer");
				}

				// Для припоя нужна отдельная обработка геометрии, чтобы учитывались марки на них
				if (copperLayer.IsSolder())
				{
					// Solder decals are processed on the first created part, inside a region
					// computed from the board outline extrude.
					var part = createdCopperPartsWithDecals.First();

					BoardRect decalsLocation = RegionHelper.GetBoardRect(new BoardAssembly(boardContext).BoardOutlineExtrude, new GeometryTransformService(part), boardGeometryService);

					decalImageMaker.ProcessSolderDecalImage(part, copperLayer, decalsLocation);
				}

				generalCopperLayerAssembly.Save();

				// Add layer subassembly to main assembly
				Point boardOffset = boardContext.BoardData.CoordinateSystemTranslation.Inversed();

				var orientation = new double[]
				{
					1, 0, 0, 0,
					0, 1, 0, 0,
					0, 0, 1, 0,
				  transformService.AdToCreo(boardOffset.X), transformService.AdToCreo(boardOffset.Y), transformService.AdToCreo(currentPos), 1
				};

				var asm = new ProAssemblyComponent(boardContext.Assembly, generalCopperLayerAssembly, orientation);
				// These properties are what RemoveCopperGeometryLayers and
				// RemoveInterLayerGeometry read back. The recorded Z offset is the original layer
				// offset, not the one adjusted for solder.
				DocumentProperties.SetStringProperty(asm, "MelnotroMCAD_Layer", copperLayer.Name);
				DocumentProperties.SetStringProperty(asm, "MelnotroMCAD_CopperLayerName", copperLayer.Name);
				DocumentProperties.SetStringProperty(asm, "MelnotroMCAD_PlatformLayerId", copperLayer.PlatformLayerID.ToString());
				DocumentProperties.SetStringProperty(asm, "MelnotroMCAD_CopperThickness", copperLayer.Thickness.ToString());
				DocumentProperties.SetStringProperty(asm, "MelnotroMCAD_CopperRegions", copperLayer.CopperRegions);
				DocumentProperties.SetStringProperty(asm, "MelnotroMCAD_IsFree3dBody", "false");
				DocumentProperties.SetIntegerProperty(asm, "MelnotroMCAD_ZOffset", layerZOffset);

				DocumentProperties.SetModelStringProperty(generalCopperLayerAssembly, "MelnotroMCAD_PartType", "CopperLayer");
				// layerModel is non-null here because RetrieveSvgModelFromLayer returns null for a
				// null model, which ends the method earlier.
				DocumentProperties.SetModelStringProperty(generalCopperLayerAssembly, "MelnotroMCAD_ModelDisplayName", layerModel.ModelDisplayName);
				DocumentProperties.SetModelStringProperty(generalCopperLayerAssembly, "MelnotroMCAD_ModelIDonServer", layerModel.ModelIdOnServer);
				DocumentProperties.SetModelLongStringProperty(generalCopperLayerAssembly, "MelnotroMCAD_HashData", layerModel.ModelFileHash);
				DocumentProperties.SetModelStringProperty(generalCopperLayerAssembly, "MelnotroMCAD_ModelFileExt", layerModel.ModelFileExtension);

				if (layerModel.Color.HasValue)
				{
					// Colour and opacity are written with the invariant culture, so the text does
					// not depend on the user's locale.
					DocumentProperties.SetModelStringProperty(generalCopperLayerAssembly, "MelnotroMCAD_LayerModelColor", layerModel.Color.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
				}

				if (layerModel.Opacity.HasValue)
				{
					DocumentProperties.SetModelStringProperty(generalCopperLayerAssembly, "MelnotroMCAD_LayerModelOpacity", layerModel.Opacity.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
				}
			}
		}

		/// <summary>
		/// Просчитывается модель слоя из .svg,
		/// если слой добавлен в процессе коллаборации, а не был в плате
		/// </summary>
		private ISVGModel RetrieveSvgModelFromLayer(BoardCopperLayer layer, Board3dBodyModelData layerModel, bool splitInretsecteBounds)
		{
			// Only SVG models are loaded. A missing layer, a missing model or any other model type
			// gives null.
			if (layer == null || layerModel == null || BoardBodyModelType.SVG != layerModel.ModelType())
				return null;

			// The final argument controls whether intersecting bounds are split.
			// AddCopperGeometryLayer passes false.
			if (IsChangedLayer(layer.Name, layerModel.ModelDisplayName, addedLayerItems))
				return SVGModelFactory.LoadSVGModel(layerModel.ModelFilePath, splitInretsecteBounds, errorHandlingService);

			return null;
		}

		private IEnumerable<CircleShape> GetViasCircleShapes(IEnumerable<BoardVia> vias)
		{
			// Each via becomes a circle of its hole diameter centred at its location. These
			// circles later become additional contours in the layer part.
			var circles = new List<CircleShape>();
			foreach (var via in vias)
			{
				circles.Add(new CircleShape() { Center = via.Location, Diameter = via.HoleDiameter });
			}
			return circles;
		}

		/// <summary>
		/// Создание части геометрии медного слоя.
		/// </summary>
		private ProPart MakeCopperLayerGeometryPart(List<GeometryDrawing> body, BoardCopperLayer copperLayer, string projName, int thickness, int modelIndex)
		{
			// Creating part
			string name = $"{CopperLayerUtils.GetUiFriendlyName(copperLayer)}{modelIndex}_{projName}";
			string projectNameDeterminant = name.GetHashCode().ToString("X");
			string name1 = name.Substring(0, Math.Min(name.Length, 31 - projectNameDeterminant.Length)) + projectNameDeterminant;
			// The name includes the model index, so parts from different bodies of the same layer
			// get different files.
			string validatedPartName = ValidateCreoFileName(name1, projectNameDeterminant);
			string partFilePath = Path.Combine(boardContext.Configuration.PartsLibraryFolderPath, validatedPartName);

			TemplateCube templateCube = new TemplateCube();
			var part = RetrieveCopperLayerPart(validatedPartName, ref templateCube);
			if (part == null)
			{
				// The template cube is removed even on failure before null is returned. The caller
				// drops null parts.
				errorHandlingService.LogError($"Failed to retrieve copper layer part '{validatedPartName}'");
				templateCube.Remove();
				return null;
			}

			IEnumerable<BoardVia> vias;
			// Internal plane layers get no via holes. Other layers get holes for vias that start
			// or end on them or pass through them.
			if (copperLayer.IsInternalPlaneLayer())
			{
				vias = new List<BoardVia>();
			}
			else
			{
				vias =
					boardContext
						.BoardData
						.Vias
						.Where(v => v.StartLayerName == copperLayer.Name || v.EndLayerName == copperLayer.Name || ShapeUtils.IsLayerInsideCopperStartEndLayers(this.boardContext.BoardData, v.StartLayerName, v.EndLayerName, copperLayer.Name));
			}

			var viaCircles = GetViasCircleShapes(vias);
			foreach (var cir in viaCircles)
			{
				// The via circles are moved by the board coordinate translation. This places them
				// in the same frame as the SVG regions before extrusion.
				cir.Translate(boardContext.BoardData.CoordinateSystemTranslation.X, boardContext.BoardData.CoordinateSystemTranslation.Y);
			}

			AddCopperLayerPart(name1, part, body, transformService.AdToCreo(thickness), viaCircles);

			templateCube.Remove();

			part.Save();

			return part;
		}

		/// <summary>
		/// Добавление медного слоя.
		/// </summary>
		private void AddCopperLayerPart(string name, ProPart part, List<GeometryDrawing> regions,
			double thickness, IEnumerable<CircleShape> aditionalShapes)
		{
			// Timing wrapper around AddExtrudeFeaturesWithHolesToPart. The elapsed time goes to
			// the console.
			DateTime start = DateTime.Now;

			AddExtrudeFeaturesWithHolesToPart(part, regions, name, thickness, aditionalShapes);

			TimeSpan timeSpan = DateTime.Now - start;

			Console.WriteLine($"{name} added in {timeSpan}");
		}

		/// <summary>
		/// Получение эскиза для добавления кольца меди в отверстие.
		/// </summary>
		private List<List<CurveSegment>> GetHolesCurvSegments(IEnumerable<BoardHole> holes)
		{
			List<List<CurveSegment>> holesCeList = new List<List<CurveSegment>>();

			// Each hole gives two closed loops in the same sketch: its outline, and the same
			// outline grown by CopperInterLayerThickness. Extruding the nested pair makes a copper
			// wall around the hole.
			var delta = new Point(DesignConstants.CopperInterLayerThickness, DesignConstants.CopperInterLayerThickness, 0);
			foreach (var solidHole in holes)
			{
				switch (solidHole.HoleType)
				{
					case HoleType.Round:
						holesCeList.Add(CirclePad.CreateCircleSketch(solidHole.Location, solidHole.Diameter, transformService));
						// For round holes the diameter grows by the thickness, so the wall is half
						// that thickness radially. Rectangles and slots grow by the thickness in
						// both X and Y.
						holesCeList.Add(CirclePad.CreateCircleSketch(solidHole.Location, solidHole.Diameter + DesignConstants.CopperInterLayerThickness, transformService));
						break;
					case HoleType.Rectangle:
						holesCeList.Add(RectanglePad.CreateRectangleSketch(solidHole.Location, solidHole.Size, solidHole.Rotation, transformService));
						holesCeList.Add(RectanglePad.CreateRectangleSketch(solidHole.Location, solidHole.Size + delta, solidHole.Rotation, transformService));
						break;
					case HoleType.Slot:
						holesCeList.Add(SlotPad.CreateSlotSketch(solidHole.Location, solidHole.Size, solidHole.Rotation, transformService));
						holesCeList.Add(SlotPad.CreateSlotSketch(solidHole.Location, solidHole.Size +delta, solidHole.Rotation, transformService));
						break;
					// Hexagon holes and any other type add no loops, so they get no copper.
					case HoleType.Hexagon:
						break;
					default:
						break;
				}
			}

			return holesCeList;
		}

		/// <summary>
		/// Получение эскиза для скругления отверстий.
		/// </summary>
		private List<List<CurveSegment>> GetCircleCutsHolesCurvSegments(IEnumerable<BoardHole> holes)
		{
			// One circle per hole at its diameter, whatever its hole type. These circles are cut
			// through the board outline.
			return holes.Select(hole =>
				CirclePad.CreateCircleSketch(hole.Location, hole.Diameter, transformService)
			).ToList();
		}

		/// <summary>
		/// Добавление объемного объекта для внутреннего слоя.
		/// </summary>
		private void AddExtrudeToPart(string name, ProPart part, IEnumerable<BoardHole> holes, double thickness, bool removeMaterial = false)
		{
			DateTime start = DateTime.Now;

			// All holes go into a single sketch named "copper_layer" and a single extrude that
			// starts from the sketch plane and goes up by the given thickness.
			var holesCurvSegments = GetHolesCurvSegments(holes);

			var holesSketchProps = SketchedCurveFactory.DefaultProperties($"copper_layer");
			int skId = SketchedCurveFactory.CreateSketchedCurveEx(part, holesCurvSegments, holesSketchProps).ModelItemId;
			var extr = new ExtrudeFactory.Parameters
			{
				Name = name,
				SketcherId = skId,
				DepthFromType = ExtrudeFactory.ProDepthFromType.PRO_EXT_DEPTH_FROM_NONE,
				DepthFromValue = 0,
				DepthToType = ExtrudeFactory.ProDepthToType.PRO_EXT_DEPTH_TO_BLIND,
				DepthToValue = thickness,
				RemoveMaterial = removeMaterial
			};
			ExtrudeFactory.CreateExtrude(part, extr, false);

			TimeSpan timeSpan = DateTime.Now - start;

			Console.WriteLine($"{name} added in {timeSpan}");
		}

		/// <summary>
		/// Добавление в сборку выреза отверстия для переходного отверстия.
		/// </summary>
		/// <param name="name">Имя фичи в Creo.</param>
		/// <param name="part">Часть детали, куда вырезается из платы.</param>
		/// <param name="holes">Параметры отверстий.</param>
		/// <param name="thickness">Толщина разреза.</param>
		/// <param name="offset">Смещение вдоль Z.</param>
		private void AddCutsForHoleViasToAssembly(string name, ProPart part, IEnumerable<BoardHole> holes, double thickness, double offset)
		{
			// The cut sketch is placed on a new plane offset along Z, and the extrude removes
			// material through the given depth from there.
			var plane = DatumPlaneFeatures.CreateOffsetPlane(part, offset);

			var sketchedCurveProps = SketchedCurveFactory.DefaultProperties(name);
			sketchedCurveProps.PlacementPlaneName = plane.ModelItemName;
			var holesCurvSegments = GetCircleCutsHolesCurvSegments(holes);
			int skId = SketchedCurveFactory.CreateSketchedCurveEx(part, holesCurvSegments, sketchedCurveProps).ModelItemId;
			var sketchPadProps = new ExtrudeFactory.Parameters
			{
				Name = name,
				SketcherId = skId,
				DepthFromType = ExtrudeFactory.ProDepthFromType.PRO_EXT_DEPTH_FROM_NONE,
				DepthToType = ExtrudeFactory.ProDepthToType.PRO_EXT_DEPTH_TO_BLIND,
				DepthToValue = thickness,
				RemoveMaterial = true
			};
			var feat = ExtrudeFactory.CreateExtrude(part, sketchPadProps, false);
			// The feature is renamed to the same name after creation. RemoveInterLayerGeometry
			// identifies cut-via features among the outline part's features and removes them.
			feat.ModelItemName = name;
		}

		/// <summary>
		/// Создание отдельных полигонов для каждой области медного слоя.
		/// </summary>
		private void AddExtrudeFeaturesWithHolesToPart(ProPart part, List<GeometryDrawing> regions, string name, double extrudeHeight,
			IEnumerable<CircleShape> additionalShapes)
		{
			List<BoardPoint> allPoints = new List<BoardPoint>();

			// The corners of every region's bounds are collected. Their common bounding box is the
			// board extent used to compute the required accuracy.
			foreach (var drawing in regions)
			{
				var bounds = drawing.Bounds;

				allPoints.Add(new BoardPoint((int)bounds.TopLeft.X, (int)bounds.TopLeft.Y, 0));
				allPoints.Add(new BoardPoint((int)bounds.BottomRight.X, (int)bounds.BottomRight.Y, 0));
			}

			BoardRect boardRect = BoundingRect.GetShapeBoundingBox(new PolylineShape() { Points = allPoints.ToArray() });

			// At this step, multiple operations happen that are relatively expensive in terms of performance: finding intersections and building a tree.
			// At the same time, the contours in the tree undergo filtering by the minimum contour length. Therefore, we need to calculate
			// the required accuracy for the Creo part BEFORE we build the contour tree, i.e. at this stage.
			var stopwatch = Stopwatch.StartNew();
			var zero = new BoardPoint(0, 0, 0);
			// The SVG regions become contours with a zero origin. The via circles become extra
			// contours built the same way.
			var contourList = WpfGeometryProcessor.MakeContoursFromGeometryDrawings(regions, zero, transformService);
			var additionalContourList = new List<Contour>();
			foreach (var circleShape in additionalShapes)
			{
				var contour = new Contour(circleShape, zero, transformService);
				additionalContourList.Add(contour);
			}
			stopwatch.Stop();
			errorHandlingService.Logger.Debug($"Making entities time - {stopwatch.ElapsedMilliseconds}");
			List<BoardPoint> intersections = null;
			// When no segment length can be found, the accuracy is left as it is.
			if (TryGetRequiredAccuracyForCopperPart(contourList, boardRect, extrudeHeight, out double requiredAccuracy))
			{
				var defaultAccuracyLowerBound = CreoApplication.ApiGetAccuracyLowerBound();
				// The Creo accuracy lower bound is lowered when the required value is below it.
				// The bound is then read back, and the required value is raised to it if needed,
				// because a part accuracy below the bound cannot be used.
				if (requiredAccuracy < defaultAccuracyLowerBound)
				{
					errorHandlingService.Logger.Debug($"Config 'accuracy_lower_bound' value was updated from {defaultAccuracyLowerBound} to {requiredAccuracy}");
					CreoApplication.ApiSetAccuracyLowerBound(requiredAccuracy);
				}

				// ApiGetAccuracyLowerBound() may return a different value than the one just set by
				// ApiSetAccuracyLowerBound(), so the updated lower bound is read back and applied.
				var updatedAccuracyLowerBound = CreoApplication.ApiGetAccuracyLowerBound();
				if (requiredAccuracy < updatedAccuracyLowerBound)
				{
					requiredAccuracy = updatedAccuracyLowerBound;
				}

				// A smaller value means finer accuracy. The part is switched to relative accuracy
				// and regenerated only when this makes it finer than it is now.
				if (requiredAccuracy < part.Accuracy)
				{
					errorHandlingService.Logger.Debug($"For part {part.DisplayName} accuracy value was updated from {part.Accuracy} to {requiredAccuracy}");
					part.SetAccuracy(ProSolid.AccuracyValueType.RELATIVE, requiredAccuracy);
					part.Regenerate();
				}
			}

			stopwatch = Stopwatch.StartNew();

			// The tree nests contours by containment, and its node levels drive whether each group
			// of contours adds or removes material.
			var tree = new ContourTree(boardGeometryService, errorHandlingService);

			// filter self-intersecting contours
			int contourCount = 0;
			foreach (var contour in contourList)
			{
				// A contour that crosses itself is left out of the tree and logged as SVG content.
				// The intersections list is shared between calls.
				if (!ShapeIntersectionExtensions.HasSelfIntersections(contour.Shape, ref intersections, findAll: false))
				{
					tree.Insert(contour);
				}
				else
				{
					errorHandlingService.Logger.Debug($"Contour with self-intersection found, skipping: {BoardCutoutExtension.GetShapeSVGContent(contour.Shape, zero, boardGeometryService, $"contour_{contourCount}", measurementUnitsService)}");
				}
				contourCount++;
			}

			foreach (var additionalContour in additionalContourList)
			{
				// we're sure that additional shapes are circles -> they don't have self-intersections
				tree.Insert(additionalContour, true);
			}

			errorHandlingService.Logger.Trace($"Building tree time - {stopwatch.ElapsedMilliseconds}");

			// Contours are grouped by nesting level. Within each level, their curves are packed
			// into sketches of about MaximumCurveSegmentsPerFeature segments each.
			foreach (var contours in tree.GetContoursForBuild()
				.GroupBy(node => node.NodeLevel))
			{
				int index = contours.Key;
				var geometryList = contours.Select(node => node.Contour.GetCurve()).ToList();

				var segments = new List<List<CurveSegment>>();

				for (int i = 0; i < geometryList.Count; i++)
				{
					var geometry = geometryList[i];
					// Empty curves are skipped. The exception is an empty last curve that follows
					// earlier segments, which still triggers the final flush of those segments.
					if (geometry.Count == 0 && (i < geometryList.Count - 1 || !segments.Any()))
						continue;

					// The batch is flushed when adding this curve would reach the limit, or when
					// this is the last curve. Example with 60, 50 and 30 segments: the first two
					// make 110, so the 60 go out alone; then 50 and 30 make 80 and go out together
					// as the last batch.
					var missingSegmentsCount = geometry.Count + segments.Sum(list => list.Count) - MaximumCurveSegmentsPerFeature;
					if ((missingSegmentsCount >= 0 && segments.Any()) || i == geometryList.Count - 1)
					{
						// On the last curve the curve itself joins the batch before it is flushed.
						// The add after the flush has no effect, because the list is rebuilt for
						// the next level.
						if (i == geometryList.Count - 1 && geometry.Count > 0)
						{
							segments.Add(geometry);
						}

						// Even nesting levels cut material and odd levels add it.
						var removeMaterial = index % 2 == 0;
						// The name suffix is also used at Creo side to properly date the entities
						string curvesName = "copper_layer" +
							(index > 0 ? $"_{index}" : string.Empty) +
							(i > 0 ? $"_{i}" : string.Empty);
						int skId = SketchedCurveFactory.CreateSketchedCurveEx(part, segments, SketchedCurveFactory.DefaultProperties(curvesName)).ModelItemId;
						var extr = new ExtrudeFactory.Parameters
						{
							Name = name + (index > 0 ? $"_{index}" : string.Empty),
							SketcherId = skId,
							DepthFromType = ExtrudeFactory.ProDepthFromType.PRO_EXT_DEPTH_FROM_NONE,
							DepthFromValue = 0,
							DepthToType = ExtrudeFactory.ProDepthToType.PRO_EXT_DEPTH_TO_BLIND,
							DepthToValue = extrudeHeight,
							RemoveMaterial = removeMaterial
						};
						ExtrudeFactory.CreateExtrude(part, extr, false);

						var debugMessage = $"{curvesName}, node level = {index}, removeMaterial = {removeMaterial.ToString()}";
						errorHandlingService.Logger.Trace($"Built extrude {debugMessage}");

						// The list is emptied for the next batch, and the current curve, which did
						// not fit, starts that batch.
						segments.Clear();
					}

					segments.Add(geometry);
				}
			}
		}

		private bool TryGetRequiredAccuracyForCopperPart(List<Contour> boardCutContourList, BoardRect boardRect, double extrudeHeight, out double requiredAccuracy)
		{
			// The shortest segment over all contours, together with the board extent and the
			// extrude height, goes to GeometryUtil to work out the relative part accuracy. If
			// either step fails, the result is false and 0.
			if (TryGetMinimalSegmentLength(boardCutContourList, out var minSegLength) &&
				GeometryUtil.TryGetRequiredRelativeAccuracyForPart(minSegLength,
					boardRect,
					extrudeHeight,
					transformService,
					out requiredAccuracy))
			{
				return true;
			}
			else
			{
				requiredAccuracy = 0;
				return false;
			}
		}

		private bool TryGetMinimalSegmentLength(List<Contour> boardContoursList, out double result)
		{
			// A null list or a list where no contour has segments gives false with a result of 0.
			// Otherwise the result is the minimum over the contours.
			if (boardContoursList == null)
			{
				result = 0;
				return false;
			}

			var minimalSegmentLengthList = new List<double>();

			foreach (var boardCutContour in boardContoursList)
			{
				if (TryGetMinimalSegmentLengthForBoardCutContour(boardCutContour, out var length))
				{
					minimalSegmentLengthList.Add(length);
				}
			}

			if (minimalSegmentLengthList.Any())
			{
				result = minimalSegmentLengthList.Min();
				return true;
			}

			result = 0;
			return false;
		}

		/// <summary>
		/// The result is the shortest start-to-end distance among the contour's curve segments. A
		/// null contour or one without segments gives false.
		/// </summary>
		private bool TryGetMinimalSegmentLengthForBoardCutContour(Contour contour, out double result)
		{
			if (contour == null)
			{
				result = 0;
				return false;
			}

			var minimalSegmentLengthList = new List<double>();
			var curveSegments = contour.GetCurve();
			if (curveSegments != null && curveSegments.Any())
			{
				var minimalCurveSegmentLength = curveSegments.Min(segment => segment.Entity.GetStartEndDistance());
				minimalSegmentLengthList.Add(minimalCurveSegmentLength);
			}

			if (minimalSegmentLengthList.Any())
			{
				result = minimalSegmentLengthList.Min();
				return true;
			}

			result = 0;
			return false;
		}

		/// <summary>
		/// Finds the part by name and strips it of extrudes, cutouts and body-locate features, or
		/// creates a new part with default datum planes. In both cases the template cube feature is
		/// added, and the caller must remove the cube after adding its own features.
		/// </summary>
		private ProPart RetrieveCopperLayerPart(string partFileName, ref TemplateCube templateCube)
		{
			ProPart retPart = null;

			// Пытаемся повторно использовать слой, который уже есть в архиве
			var partModel = ProModel.RetrieveByName(partFileName, ProModel.MdlType.PRO_PART);
			if (partModel != null)
			{
				retPart = partModel.AsPart();

				// Cleaning extrusion if model is already exists in archive
				var inspector = new AssemblyInspector(retPart);
				var features = inspector.GetFeatures().Where(f => f.FeatureType == (int)ProFeatureType.FeatureSolidExtrude ||
				BoardAssembly.IsCutoutType(f) ||
				f.FeatureType == (int)ProFeatureType.FeatSld_bodyLocate).ToList();
				// All old solid features are removed in one call before the part is reused, so
				// rebuilt features do not pile up on earlier ones.
				ProFeature.RemoveAll(features);

				CreateTemplateCubeFeature(templateCube, retPart);

				retPart.Save();
			}
			else
			{
				retPart = ProPart.CreateNew(partFileName, false, true, true);
				if (retPart != null)
				{
					// If the datum planes for a new part fail, null is returned and the new part
					// is not saved here.
					if (!DatumPlaneFeatures.CreateDefaultDatumPlanes(retPart, false, false))
					{
						return null;
					}

					CreateTemplateCubeFeature(templateCube, retPart);
				}
			}

			return retPart;
		}

		/// <summary>
		/// Создаёт в детали нужную фичу шаблонного куба. 	ВАЖНО: вызывать его каждый раз перед сохранением детали.
		/// </summary>
		private void CreateTemplateCubeFeature(TemplateCube templateCube, ProPart retPart)
		{
			var solid = retPart.AsSolid();
			// With a null cube, nothing is added and the part is only regenerated.
			if (templateCube != null)
			{
				templateCube.Create(solid, transformService);
			}
			retPart.Regenerate();
		}

		/// <summary>
		/// Поиск или создание подсборки для слоя.
		/// </summary>
		private ProAssembly RetrieveCopperLayerSubAssembly(string asmFileName)
		{
			// Reuses an existing sub-assembly after removing all of its components, or creates one
			// with default datum planes. Returns null if creation or the datum planes fail.
			ProAssembly retAssm = null;

			var asmModel = ProModel.RetrieveByName(asmFileName, ProModel.MdlType.PRO_ASSEMBLY);
			if (asmModel != null)
			{
				retAssm = asmModel.AsAssembly();

				// Cleaning assembly if model is already exists in archive
				var inspector = new AssemblyInspector(retAssm);
				var features = inspector.GetFeatures().Where(f => f.FeatureType == (int)ProFeatureType.ComponentFeature).ToList();
				foreach (var feat in features)
					feat.Remove();

				retAssm.Save();
			}
			else
			{
				retAssm = ProAssembly.CreateNew(asmFileName, true);
				if (retAssm == null)
					return null;

				if (!DatumPlaneFeatures.CreateDefaultDatumPlanes(retAssm, true, false))
					return null;
			}

			return retAssm;
		}

		/// <summary>
		/// Spaces and dots become underscores and parentheses are dropped, and a result of up to 31
		/// characters is returned. If it is longer, underscores are removed. If it is still over
		/// 31, the result is the determinant with spaces turned into underscores, cut to its last
		/// 31 characters.
		/// </summary>
		public static string ValidateCreoFileName(string fileName, string nameDeterminant)
		{
			string correctedFileName = fileName.Replace(' ', '_').Replace('.', '_').Replace(@"(", string.Empty).Replace(@")", string.Empty);

			// Example: "Top Layer.v2" becomes "Top_Layer_v2", which has 12 characters and is
			// returned here.
			if (correctedFileName.Length > 31)
			{
				correctedFileName = correctedFileName.Replace("_", string.Empty);
			}
			else return correctedFileName;

			if (correctedFileName.Length > 31)
			{
				nameDeterminant = nameDeterminant.Replace(' ', '_');
				if (nameDeterminant.Length > 31)
				{
					nameDeterminant = nameDeterminant.Substring(nameDeterminant.Length - 31);
				}

				// Here the name is still over 31 characters, so remainLength is negative and the
				// name is replaced by the determinant.
				int remainLength = 31 - correctedFileName.Length;


				if (remainLength < 0)
				{
					correctedFileName = nameDeterminant;
				}
				else
				{
					int nameDeterminantPosition = correctedFileName.IndexOf(nameDeterminant);

					if (nameDeterminantPosition >= 0)
					{
						int partEndPosition = nameDeterminantPosition + nameDeterminant.Length;
						int partLength = correctedFileName.Length - nameDeterminantPosition;

						if (nameDeterminantPosition + 1 >= remainLength)
						{
							string newFileName = correctedFileName.Substring(0, nameDeterminantPosition - remainLength);
							string snippet = correctedFileName.Substring(nameDeterminantPosition);

							correctedFileName = newFileName + snippet;
						}
						else
						{
							correctedFileName = nameDeterminant;
						}

					}
				}
			}


			return correctedFileName;
		}

		private void ApplyCopperColor(ProPart part, uint color, float? opacity)
		{
			// The colour is applied to the surfaces of every solid extrude feature in the part.
			// Cuts and other feature types are left uncoloured.
			var inspector = new AssemblyInspector(part);
			var features = inspector.GetFeatures().Where(f => f.FeatureType == (int)ProFeatureType.FeatureSolidExtrude);
			foreach (var feat in features)
			{
				ApplyCopperColor(feat, color, opacity);
			}
		}

		private void ApplyCopperColor(ProFeature feat, uint color, float? opacity)
		{
			// Набор поверхностей получаем только для плоских моделей, под которыми подразумеваются собранные медные слои.
			var sels = ExtrudeFactory.SelectAllSurfaces(feat);
			// Each selected surface is wrapped with an empty component path, so the appearance is
			// set on the part's own surface rather than through an assembly path.
			var modelItems = sels?.Select(s => s.ModelItem);
			// modelItems is null when SelectAllSurfaces returns null; there is nothing to colour then.
			if (modelItems == null)
				return;
			foreach (var modelItem in modelItems)
			{
				var copperItem = new ProAsmItem(modelItem, new ProAsmcomppath());

				var error = CreateCopperAppearance(copperItem, color, opacity);
			}
		}

		private ProError CreateCopperAppearance(ProAsmItem copperItem, uint color, float? opacity)
		{
			var appear = ProTextureAppearanceProps.CreateDefault(0);
			// The first three bytes of the colour are read as red, green and blue on a
			// little-endian machine. Example: 0x00336699 gives red 153, green 102 and blue 51,
			// which become 0.6, 0.4 and 0.2.
			var colorBytes = BitConverter.GetBytes(color);
			var blue = colorBytes[2];
			var green = colorBytes[1];
			var red = colorBytes[0];
			appear.Color = new ProColor(red/255.0, green/255.0, blue/255.0);
			appear.Name = new ProPath("CopperColor_Name_");
			appear.Label = new ProPath("CopperColor_Label");
			appear.Description = new ProPath("CopperColor_Desc");
			appear.Keywords = new ProPath("CopperColor_Key");
			// Opacity 1 gives transparency 0. A null opacity is treated as opacity 1 through the
			// null-coalescing fallback.
			appear.Transparency = 1 - (opacity ?? 1);
			// The appearance is applied to the front side of the surface, and the Creo error code
			// is returned to the caller.
			return copperItem.SetTextureSideAppearance(ProSurface.Side.FRONT, appear);
		}
	}
}
