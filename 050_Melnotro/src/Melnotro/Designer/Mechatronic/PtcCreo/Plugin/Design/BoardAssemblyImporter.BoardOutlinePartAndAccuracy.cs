/*
 * Builds and maintains the board outline part of a Creo board assembly. A part is found or
 * created, the outline is sketched and extruded to the board thickness, and the part is placed as
 * a fixed component. The same part is later updated in place through its thickness, shape,
 * referenced holes and color. The instance fields boardContext, partTransformService,
 * assemblyExplorer and settingsService are shared by these methods, so partTransformService must
 * be assigned before an outline is built, and assemblyExplorer must exist before any update method
 * runs. Part accuracy is either set to a default absolute value or lowered to a relative value
 * derived from the outline's shortest segment.
 */
using CreoApp.CreoHost;

using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Interfaces;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Settings;
using Melnotro.Designer.Mechatronic.Core.Utils;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Common;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using static Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.BoardAssembly;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
	internal partial class BoardAssemblyImporter : IDisposable
	{
        /// <summary>
        /// Returns false only when a new board part or its BACK plane cannot be created. If the
        /// context already holds a part, lookup and creation are skipped and only the component is
        /// made. A part found by name is reused as it is, with no outline rebuilt.
        /// </summary>
        private bool CreateSingleRegionBoardOutlinePartComponent(BoardContext boardContext)
        {
	        using (new ScopesLogger(errorHandlingService, debugLevel: false))
	        {
		        if (boardContext.BoardOutlinePart == null)
		        {
                    string boardPartName = GetBoardPartName(boardContext.Assembly);

                    // Set working directory to assembly's directory, temporarily remembering previously set working folder
                    string assemblyWorkingFolder = boardContext.Assembly?.DirectoryPath;
			        // The previous folder is kept so the finally block can restore it, even after
			        // the early return on failure.
			        string currentWorkingFolder = ProFileManagement.CurrentWorkingFolder;
			        if (assemblyWorkingFolder != null)
			        {
				        ProFileManagement.CurrentWorkingFolder = assemblyWorkingFolder;
			        }

			        try
			        {
				        // The lookup runs in the assembly's folder when one is known, so a part
				        // saved there by an earlier import is picked up instead of creating a
				        // duplicate.
				        ProModel partModel = ProModel.RetrieveByName(boardPartName, ProModel.MdlType.PRO_PART);

				        if (partModel != null)
				        {
					        boardContext.BoardOutlinePart = partModel.AsPart();
                            this.partTransformService = new GeometryTransformService(boardContext.BoardOutlinePart);
				        }
				        else
				        {
					        // The cube is passed by reference into CreateNewTemplatePart, which
					        // builds it in the new part; it is removed only after the outline
					        // extrude exists.
					        TemplateCube templateCube = new TemplateCube();
					        boardContext.BoardOutlinePart = CreateNewTemplatePart(boardPartName, ref templateCube);

					        bool boardPartCreated = (boardContext.BoardOutlinePart != null);
					        if (boardPartCreated)
					        {
						        this.partTransformService = new GeometryTransformService(boardContext.BoardOutlinePart);

                                // The BACK plane is offset from the part by the full board
                                // thickness, converted from board units to Creo units by the
                                // service created just above.
                                var backPlane = DatumPlaneFeatures.CreateBackPlane(boardContext.BoardOutlinePart, this.partTransformService.AdToCreo(boardContext.BoardData.BoardThickness));
						        if (!backPlane.IsFeatureCorrect())
						        {
							        boardPartCreated = false;
							        CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService
								        .LogError($"Failed to create 'BACK' plane for '{boardContext.BoardOutlinePart.ModelName}'");
						        }
					        }

					        // This covers both a null part and a part whose BACK plane failed, so
					        // both log the generic creation error as well.
					        if (!boardPartCreated)
					        {
						        CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.LogError($"Failed to create board part '{boardPartName}'");
						        return false;
					        }

					        // CreateBoardOutline reads the instance fields boardContext and
					        // partTransformService, so the service must be assigned above before
					        // this call.
					        CreateBoardOutline();

					        templateCube.Remove();

					        boardContext.BoardOutlinePart.Regenerate();
					        boardContext.BoardOutlinePart.Save();
				        }
			        }
			        finally
			        {
				        if (assemblyWorkingFolder != null)
				        {
					        // Return working folder back
					        ProFileManagement.CurrentWorkingFolder = currentWorkingFolder;
				        }
			        }
                }

                // The component is inserted with an empty transform, and the FIX constraint below
                // then holds it at that placement.
                boardContext.BoardOutlineComponent = new ProAssemblyComponent(boardContext.Assembly, (ProSolid)boardContext.BoardOutlinePart, GeometryTransformService.EmptyCreoTransform);
                this.UpdateBoardColor(boardContext);

		        // Tags the part as the border outline so it can be recognised later by this
		        // property.
		        DocumentProperties.SetModelStringProperty(boardContext.BoardOutlinePart, "MelnotroMCAD_BorderOutline", "1");

				// Rebuilt from the context after the component exists; UpdateBoardThickness,
				// UpdateBoardShape and UpdateReferencedHoles read the sketch, extrude and datums
				// through this object.
				assemblyExplorer = new BoardAssembly(boardContext);

				List<ProComponentConstraint> constraints = new List<ProComponentConstraint>()
				{
					new ProComponentConstraint()
					{
						ConstraintType = ProComponentConstraint.Constraint.FIX
					}
				};

				boardContext.BoardOutlineComponent.SetConstraints(constraints, null);

				//Regenerate board assembly
				boardContext.Assembly.Regenerate();
				return true;
	        }
        }

        /// <summary>
        /// For multi-region boards, success means the region-to-contour map came back non-null. For
        /// a single region, both out values are null and a missing outline is logged and returns
        /// false before any part is touched.
        /// </summary>
        private bool CreateBoardOutlinePartComponent(BoardContext boardContext, out List<MultiRegionUtils.RegionInfo> regionInfoList, out Dictionary<BoardRegion, ComplexShape> regionsAndContours)
        {
	        if (boardContext.BoardData?.IsMultiRegion() == true)
	        {
		        CreateMultiRegionBoardOutlinePartComponent(boardContext, out regionInfoList,
			        out regionsAndContours);
		        return regionsAndContours != null;
	        }

	        regionInfoList = null;
	        regionsAndContours = null;
	        if (boardContext.BoardData?.BoardOutline == null)
	        {
                errorHandlingService.LogError(Melnotro.Designer.Mechatronic.Properties.LocalizedStrings.ErrorNoBoardOutlineWasFound);
                return false;
            }
	        
	        return CreateSingleRegionBoardOutlinePartComponent(boardContext);
        }

        /// <summary>
        /// Returns false with 0 when either the curve or the shape has no items. Only the shortest
        /// segment, measured as its start-to-end distance, and the shape's bounding box drive the
        /// result, together with the board thickness in Creo units. The calculation itself is
        /// delegated to GeometryUtil.
        /// </summary>
        internal static bool TryGetRequiredRelativeAccuracyForPart(BoardContext boardContext, ProPart part,
	        List<Hosting.CurveSegment> curve, ComplexShape shape, out double resultAccuracy)
        {
	        resultAccuracy = 0.0;

            if ((curve == null || !curve.Any()) || (shape?.Shapes == null || !shape.Shapes.Any()))
	        {
		        return false;
	        }

	        // Only the curve with the smallest segment critical.
	        // In big-small sections, smaller modeled accuracy will be appropriate than for larger segments.
	        double smallestSegmentLen = curve.Min(segment => segment.Entity.GetStartEndDistance());

	        var partTransformService = new GeometryTransformService(part);
	        double partHeight = boardContext.BoardData.BoardThickness;
			// Max of board's width/length is proportional to model accuracy.
	        BoardRect boardRect = BoundingRect.GetShapeBoundingBox(shape);
	        if (GeometryUtil.TryGetRequiredRelativeAccuracyForPart(smallestSegmentLen,
		            boardRect, partTransformService.AdToCreo(partHeight), partTransformService, out double requiredAccuracy))
	        {
		        resultAccuracy = requiredAccuracy;
		        return true;
	        }

	        return false;
        }
        
		/// <summary>
		/// Entities are built with the outline at origin (0, 0). Accuracy is updated once before
		/// sketching and again after the extrude, so the second pass sees the finished solid.
		/// </summary>
		private void CreateBoardOutline()
		{
			using (ScopesLogger scopeLogger = new ScopesLogger(errorHandlingService, false))
			{
				List<Hosting.CurveSegment> entities = ShapesFactory.MakeEntities(boardContext.BoardData.BoardOutline,
					new BoardPoint(0, 0), partTransformService, out bool hasTwinMicroSegments);

				UpdatePartAccuracy(boardContext, boardContext.BoardOutlinePart, entities, boardContext.BoardData.BoardOutline);

				ProFeature boardOutlineSketcher =
					SketchedCurveFactory.CreateSketchedCurve(boardContext.BoardOutlinePart, entities, SketchedCurveFactory.DefaultProperties("board_outline"));
				int section = boardOutlineSketcher.ModelItemId;

				int solderThickness = 0;
				int boardThickness = boardContext.BoardData.BoardThickness;
				bool containsSolder = true;

				// With copper collaboration, the extrude starts above the FRONT surface by
				// thickness3 + thickness4 and leaves all four thicknesses out of the body. For
				// example, board 1600 with thicknesses 35, 35, 20, 20 gives solder 40, body 1490,
				// and a blind depth of 1530 (before unit conversion).
				if (settingsService.EnableCopperCollaboration)
				{
					scopeLogger.Trace("Copper collaboration is enabled, exclude solder and copper thicknesses.");
					CopperLayerUtils.GetCollaborationLayersThickness(boardContext.BoardData.CopperLayers,
						out int thickness1, out int thickness2, out int thickness3, out int thickness4);
					solderThickness = thickness3 + thickness4;
					boardThickness = boardContext.BoardData.BoardThickness - thickness1 - thickness2 - thickness3 - thickness4;
					containsSolder = false;
				}

				// The extrude is measured from the surface named FRONT, so the part must contain
				// an item with that name.
				ProModelitem depthFromProModelitem = boardContext.BoardOutlinePart.GetModelItemByName(ProType.PRO_SURFACE, "FRONT");

				var extrudeParameters = new ExtrudeFactory.Parameters()
				{
					Name = boardContext.BoardData.DesignFileName,
					SketcherId = section,
					DepthFromType = ExtrudeFactory.ProDepthFromType.PRO_EXT_DEPTH_FROM_REF,
					DepthFromRefModelItem = depthFromProModelitem,
					DepthFromValue = partTransformService.AdToCreo(solderThickness),
					DepthToType = ExtrudeFactory.ProDepthToType.PRO_EXT_DEPTH_TO_BLIND,
					DepthToValue = partTransformService.AdToCreo(boardThickness + solderThickness),
					RemoveMaterial = false
				};

				ExtrudeFactory.CreateExtrude(boardContext.BoardOutlinePart, extrudeParameters);
				UpdatePartAccuracy(boardContext, boardContext.BoardOutlinePart, entities, boardContext.BoardData.BoardOutline);
				// Records whether the solid includes the solder thickness ("1") or not ("0");
				// UpdateBoardThickness writes the same property.
				DocumentProperties.SetModelStringProperty(
					boardContext.BoardOutlinePart,
					"MelnotroMCAD_ContainSolder",
					containsSolder ? "1" : "0");

				// MakeEntities reports twin micro segments it repaired; the warning names the
				// sketch feature they were in.
				if (hasTwinMicroSegments)
				{
					errorHandlingService.LogWarning(
						string.Format(LocalizedStrings.MessageMicroSegmentsFixed,
							boardOutlineSketcher.ModelItemName));
				}
			}
		}
		
		/// <summary>
		/// Update part accuracy according to board shape accuracy
		/// </summary>
		internal static void UpdatePartAccuracy(BoardContext boardContext, ProPart part,
			List<Hosting.CurveSegment> curve, ComplexShape shape, bool regeneratePart = false)
		{
			// Absolute mode ignores the geometry and sets the default absolute value; relative
			// mode derives a value from the curve and shape.
			if (boardContext.Configuration.AbsoluteAccuracy)
			{
				UpdatePartAccuracy(boardContext, part, regeneratePart);
			}
			else
			{
				AdjustRelativeAccuracyForPart(boardContext, part, curve, shape);
			}
		}
		
		/// <summary>
		/// Update part accuracy during board import (create new board or add into design board)
		/// </summary>
		internal static void UpdatePartAccuracy(BoardContext boardContext, ProPart part, bool regeneratePart = false)
		{
			// The default absolute accuracy is defined in inches and converted to the part's model
			// units. In relative mode this overload uses the fixed DefaultRelativeAccuracy instead
			// of a geometry-based value.
			double modelAbsoluteAccuracy = GeometryTransformService.InchesToModelUnits(part, DefaultPartAbsoluteAccuracy);
			double accuracyValue = boardContext.Configuration.AbsoluteAccuracy ? modelAbsoluteAccuracy : DefaultRelativeAccuracy;

			UpdatePartAccuracy(boardContext, part, accuracyValue, regeneratePart);
		}

		/// <summary>
		/// Update value of part accuracy
		/// Returns true if accuracy is successfully set
		/// </summary>
		internal static bool UpdatePartAccuracy(BoardContext boardContext, ProPart part, double accuracyValue, bool regeneratePart = false)
		{
			// The first pass steps upward from the target by tenths of it. For example, 0.001 is
			// tried as 0.001, 0.0011, … up to 0.0109 (100 steps).
			double step = accuracyValue / 10;

			// Try to update accuracy which will significantly more than close to zero.
			if (TryUpdatePartAccuracy(boardContext, part, accuracyValue, step, out double maxTriedValue, regeneratePart))
			{
				return true;
			}

			// Just try to obtain the by default minimum accuracy if the part accuracy values type is not proper.
			bool isAbsolute = boardContext.Configuration.AbsoluteAccuracy;
			// The second pass runs only when the part's current type already matches the
			// configured type. It resumes from the highest value the first pass tried and steps
			// toward the part's current accuracy in hundredths of the gap. If the current accuracy
			// is below the target, the step is negative and the pass fails at once.
			if (!((isAbsolute && part.AccuracyType == ProSolid.AccuracyValueType.RELATIVE) 
			    || (!isAbsolute && part.AccuracyType == ProSolid.AccuracyValueType.ABSOLUTE)))
			{
				step = (part.Accuracy - accuracyValue) / 100;

				if (TryUpdatePartAccuracy(boardContext, part, maxTriedValue, step, out _, regeneratePart))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Try to set accuracy a few times in from/step range
		/// </summary>
		internal static bool TryUpdatePartAccuracy(BoardContext boardContext, ProPart part,
			double fromValue, double step, out double maxTriedValue,
			bool regeneratePart = false)
		{
			// When the part's type differs from the configured one, the first value is set
			// directly. Otherwise a value is set only if it is above every value already tried and
			// below the current accuracy. At i = 0 the start value equals maxTriedValue, so it is
			// skipped in that case. The method succeeds on the first set that changes the type or
			// lowers the accuracy. For example, with the current value 0.0012, start 0.001 and
			// step 0.0001, the first value set is 0.0011.
			maxTriedValue = fromValue;

			// A negative step would walk away from the current accuracy, so nothing is tried and
			// maxTriedValue stays at fromValue.
			if (step < 0)   // Impossible
			    return false;

			bool isAbsolute = boardContext.Configuration.AbsoluteAccuracy;
			bool isProperTypeForUpdate = ((isAbsolute && part.AccuracyType == ProSolid.AccuracyValueType.RELATIVE)
			                              || (!isAbsolute && part.AccuracyType == ProSolid.AccuracyValueType.ABSOLUTE));

			for (int i = 0; i < 100; i++)
			{
				double valueToSet = fromValue + step * i;

				ProSolid.AccuracyValueType prevType = part.AccuracyType;
				if (isProperTypeForUpdate || (valueToSet > maxTriedValue && part.Accuracy > valueToSet))
				{
					// Modeling accuracy is a distance expressed in an absolute length unit of the design workspace. 
					// By modifying the Accuracy property, you modify the distance. 
					// Lower the distance == higher accuracy around modeled shape. 
					// You can specify absolute accuracy or relative accuracy.
					// ABSOLUTE accuracy is parts default value
					double prevAccuracy = part.Accuracy;
					part.SetAccuracy(isAbsolute ? ProSolid.AccuracyValueType.ABSOLUTE : 
														ProSolid.AccuracyValueType.RELATIVE, valueToSet);
					// Recorded even when the host does not accept the value, so later iterations
					// only try larger values.
					maxTriedValue = valueToSet;

					if (prevType != part.AccuracyType || prevAccuracy > part.Accuracy)
					{
						if (prevType != part.AccuracyType)
						{
							string prevAccuracyTypeString = GetAccuracyTypeAsString(prevType);
							string accuracyTypeString = GetAccuracyTypeAsString(part.AccuracyType);
							MechatronicAddin.ErrorHandlingService.Logger.Debug($"For part {part.DisplayName} accuracy was updated from {prevAccuracyTypeString} {prevAccuracy} to {accuracyTypeString} {part.Accuracy}");
						}
						else
						{
							MechatronicAddin.ErrorHandlingService.Logger.Debug($"For part {part.DisplayName} accuracy was updated from {prevAccuracy} to {part.Accuracy}");
						}

						if (regeneratePart)
						{
							part.Regenerate();
						}
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Any type other than ABSOLUTE is reported as "Relative".
		/// </summary>
		internal static string GetAccuracyTypeAsString(ProSolid.AccuracyValueType type)
        {
			return type == ProSolid.AccuracyValueType.ABSOLUTE ? "Absolute" : "Relative";
        }

		/// <summary>
		/// Determine the minimum accuracy for each board section according to its circumstances.
		/// </summary>
		internal static void AdjustRelativeAccuracyForPart(BoardContext boardContext, ProPart part,
			List<Hosting.CurveSegment> curve, ComplexShape contourShape, bool regeneratePart = false)
		{
			// Does nothing when no required accuracy can be derived, for example when the curve or
			// the shape is empty.
			if (!TryGetRequiredRelativeAccuracyForPart(boardContext, part, curve, contourShape, out double requiredAccuracy))
			{
				return;
			}

			// Accuracy value can be lowered globally adjusting the `accuracy_lower_bound` CREO setting.
			double minAccuracy = CreoApplication.ApiGetAccuracyLowerBound();
			// Creo rejects relative values below its global lower bound, so the bound is lowered
			// to the required value first. It is re-read afterwards and passed on as the effective
			// floor.
			if (requiredAccuracy < minAccuracy)
			{
				MechatronicAddin.ErrorHandlingService.Logger.Debug($"Config 'accuracy_lower_bound' value was updated from {minAccuracy} to {requiredAccuracy}");
				CreoApplication.ApiSetAccuracyLowerBound(requiredAccuracy);
			}

			SetLowerRelativeAccuracyForPartIfPossible(boardContext, part, requiredAccuracy, CreoApplication.ApiGetAccuracyLowerBound(), regeneratePart);
		}

		/// <summary>
		/// Only lowers the accuracy. A relative part already at or below the target is left
		/// unchanged. A part of another type, or a target below the lower bound, is clamped to the
		/// bound. For example, current relative 0.0025, target 0.0004 and bound 0.0005 give an
		/// update to 0.0005.
		/// </summary>
		internal static void SetLowerRelativeAccuracyForPartIfPossible(BoardContext boardContext, ProPart part, double accuracy, double actualAccuracyLowerBound, bool regeneratePart = false)
		{
			var updatedAccuracyContext = part.Accuracy;
			bool hasRelativeAccuracyType = part.AccuracyType == ProSolid.AccuracyValueType.RELATIVE;

			// Only lowering of relative accuracy is available
			if (hasRelativeAccuracyType && accuracy >= updatedAccuracyContext)
			{
				return;
			}

			double updatedAccuracy = accuracy;
			if (!hasRelativeAccuracyType || updatedAccuracy < actualAccuracyLowerBound)
			{
				MechatronicAddin.ErrorHandlingService.Logger.Trace(string.Format(LocalizedStrings.For_part__0_accuracy__1_is_lower_than_minimal__2_, new object[] { part.DisplayName, updatedAccuracy, actualAccuracyLowerBound }));
				updatedAccuracy = actualAccuracyLowerBound;
			}

			// Update accuracy only if it's relative type
			if (hasRelativeAccuracyType && updatedAccuracy >= updatedAccuracyContext)
			{
				return;
			}

			MechatronicAddin.ErrorHandlingService.Logger.Debug($"For part {part.DisplayName} trying to update Relative accuracy value from {updatedAccuracyContext} to {updatedAccuracy}");
			if (!UpdatePartAccuracy(boardContext, part, updatedAccuracy, regeneratePart))
			{
				MechatronicAddin.ErrorHandlingService.Logger.Debug($"For part {part.DisplayName} failed to update Relative accuracy value to {updatedAccuracy}");
				return;
			}
			
			MechatronicAddin.ErrorHandlingService.Logger.Debug($"For part {part.DisplayName} Relative accuracy {updatedAccuracyContext} was set");
		}

		/// <summary>
		/// Repeats CreateBoardOutline's thickness split but edits the existing extrude found
		/// through assemblyExplorer instead of creating one. This needs assemblyExplorer and
		/// partTransformService to be set first.
		/// </summary>
		private void UpdateBoardThickness()
        {
            using (ScopesLogger scopesLogger = new ScopesLogger(errorHandlingService, false))
            {
				int solderThickness = 0;
				int boardThickness = boardContext.BoardData.BoardThickness;
				bool containsSolder = true;

				if (settingsService.EnableCopperCollaboration)
				{
					scopesLogger.Trace("Copper collaboration is enabled, exclude solder and copper thicknesses.");
					CopperLayerUtils.GetCollaborationLayersThickness(boardContext.BoardData.CopperLayers,
						out int thickness1, out int thickness2, out int thickness3, out int thickness4);
					solderThickness = thickness3 + thickness4;
					boardThickness = boardContext.BoardData.BoardThickness - thickness1 - thickness2 - thickness3 - thickness4;
					containsSolder = false;
				}

				ProModelitem depthFromProModelitem = boardContext.BoardOutlinePart.GetModelItemByName(ProType.PRO_SURFACE, "FRONT");

					var extrudeParameters = new ExtrudeFactory.Parameters()
					{
						SketcherId = assemblyExplorer.BoardOutlineSketcher.ModelItemId,
						DepthFromType = ExtrudeFactory.ProDepthFromType.PRO_EXT_DEPTH_FROM_REF,
						DepthFromRefModelItem = depthFromProModelitem,
						DepthFromValue = partTransformService.AdToCreo(solderThickness),
						DepthToType = ExtrudeFactory.ProDepthToType.PRO_EXT_DEPTH_TO_BLIND,
						DepthToValue = partTransformService.AdToCreo(boardThickness + solderThickness),
						RemoveMaterial = false
					};

					ExtrudeFactory.UpdateExtrude(boardContext.BoardOutlinePart, assemblyExplorer.BoardOutlineExtrude,
						extrudeParameters);

					DocumentProperties.SetModelStringProperty(
						boardContext.BoardOutlinePart,
						"MelnotroMCAD_ContainSolder",
						containsSolder ? "1" : "0");

			}
        }
		
		/// <summary>
		/// Collects hole features of type PRO_FEAT_HOLE whose first or second placement reference
		/// id matches a surface or edge of the outline extrude. Holes of unsupported type are only
		/// logged and are still checked.
		/// </summary>
		private List<BoardAssembly.HoleFeature> GetBoardReferencedHoles(BoardAssembly board)
		{
            List<BoardAssembly.HoleFeature> result = new List<BoardAssembly.HoleFeature>();

			var boardGeometryEntities = board.BoardOutlineExtrude.GetGeometryItems(ProType.PRO_EDGE);
			var boardGeometrySurface = board.BoardOutlineExtrude.GetGeometryItems(ProType.PRO_SURFACE);

            IEnumerable<ProGeometryItem> boardGeometryItems = boardGeometrySurface.Concat(boardGeometryEntities);

            foreach (BoardAssembly.HoleFeature hole in board.HoleFeatures.Values.Where(f => f.Feature.FeatureType == (int)ProFeatureType.PRO_FEAT_HOLE))
			{
				var holeParams = HoleFactory.ExtractParameters(hole.Feature);

				if (holeParams.IsUnsupportedType)
				{
					errorHandlingService.Logger.Warn("Hole " + hole.Feature.ModelItemName +
					                                 " has unsupported type or settings");
				}

				var referencedId1 = holeParams.PlacementReference1;
				var referencedId2 = holeParams.PlacementReference2;

                // Only holes of type FEATTYPE_HOLE that refer to the outline extrude are added.
                bool hasReferencedId = boardGeometryItems.Any(s => (referencedId1 != null && s.ModelItemId == referencedId1.Id)
                                    || (referencedId2 != null && s.ModelItemId == referencedId2.Id));

                if (hasReferencedId)
                    result.Add(hole);
			}

			return result;
		}

		/// <summary>
		/// Rebuilds the old contour from the current sketch section and gives it to the smart
		/// modification service together with the new outline. The old shape is null when no
		/// contour curve can be recovered from the section.
		/// </summary>
		private void UpdateBoardShape()
		{
			using (ScopesLogger scopeLogger = new ScopesLogger(errorHandlingService, true))
			{
				//Update outline sketcher
				var transformationService = new GeometryTransformService(assemblyExplorer.BoardOutlinePart);
				var oldContour = new SectionData(SketchedCurveFactory.GetSection(assemblyExplorer.BoardOutlineSketcher));
				var contourCurve = CurveFactory.GetBoardContourCurve(oldContour, new SectionGeometry(assemblyExplorer.BoardOutlineSketcher), transformationService.GeometryEpsilon);
				ComplexShape oldComplexShape = contourCurve != null
					? ShapesFactory.MakeComplexShape(contourCurve, null, new BoardPoint(0, 0), transformationService) 
					: null;
				
				// Get outline extrude sketcher
				ProFeature boardOutlineSketcher = assemblyExplorer.BoardOutlineSketcher;
				
				// Trying to modify existing sketch
				bool isModified =
					sketchSmartModificationService.ModifySketch(
						boardOutlineSketcher,
						oldComplexShape, boardContext.BoardData.BoardOutline,
						new SketchChangesApplicator(assemblyExplorer.BoardOutlineExtrude, boardOutlineSketcher,
						transformationService, errorHandlingService, creoHostingService));
				
				// If something went wrong in smart modification replace sketch by default method
				if (!isModified)
				{
					List<Hosting.CurveSegment> entities = ShapesFactory.MakeEntities(boardContext.BoardData.BoardOutline,
						new BoardPoint(0, 0), partTransformService, out bool hasTwinMicroSegments);
					SketchedCurveFactory.UpdateSketchedCurve(assemblyExplorer.BoardOutlineSketcher, entities, SketchedCurveFactory.DefaultProperties("board_outline"));

					if (hasTwinMicroSegments)
					{
						errorHandlingService.LogWarning(
							string.Format(LocalizedStrings.MessageMicroSegmentsFixed,
								assemblyExplorer.BoardOutlineSketcher.ModelItemName));
					}
				}
			}
		}

		/// <summary>
		/// First() throws if either datum feature has no surface, so both X and Y datums must exist
		/// in assemblyExplorer.
		/// </summary>
		private void UpdateReferencedHoles(List<BoardAssembly.HoleFeature> referencedHoles)
		{
			ProGeometryItem boardXDatumItem = assemblyExplorer.BoardXDatum.GetGeometryItems(ProType.PRO_SURFACE).First();
			ProGeometryItem boardYDatumItem = assemblyExplorer.BoardYDatum.GetGeometryItems(ProType.PRO_SURFACE).First();

			var boardXDatum = new ProSelection(boardXDatumItem, null);
			var boardYDatum = new ProSelection(boardYDatumItem, null);

			foreach(BoardAssembly.HoleFeature hole in referencedHoles)
			{
				// Holes are matched by designator, and the first match wins. A hole with no match
				// keeps its current placement.
				BoardHole matchingHole = boardContext.BoardData.Holes.FirstOrDefault(h => h.Designator == hole.Designator);
				
				if (matchingHole != null)
				{
					// Each hole is re-placed against the X and Y datum surfaces, using its board
					// location converted to Creo units as the offsets.
					HoleFactory.UpdateHolePlacementReferences(hole.Feature, 
						boardXDatum.ToReference(), boardYDatum.ToReference(), 
						partTransformService.AdToCreo(matchingHole.Location.X), partTransformService.AdToCreo(matchingHole.Location.Y));
				}
			}
		}

		private void UpdateBoardColor(BoardContext boardContext)
        {
            // The core color takes precedence when set; otherwise the general board color is used,
            // fully opaque.
            uint boardColor = boardContext.BoardData.BoardCoreColor ?? boardContext.BoardData.BoardColor;

            ProPart boardPart = boardContext.BoardOutlinePart;
            Color color = ColorUtils.GetColorFromRgb(boardColor, 255);
            var boardOutlineExtrude = GetBoardOutlineExtrude(boardPart);
			// Without an outline extrude, neither the appearance nor the BoardColor property is
			// written.
			if (boardOutlineExtrude != null)
			{
				boardOutlineExtrude.SetFeatureAppearance(color);

                DocumentProperties.SetModelStringProperty(boardPart, "BoardColor", boardColor.ToString());
            }
        }

        /// <summary>
        /// Returns null when the part cannot be created or its default datum planes fail, and in
        /// that case no cube is built. The cube is built only when the caller passes one in, and
        /// the caller stays responsible for removing it.
        /// </summary>
        private ProPart CreateNewTemplatePart(string name, ref TemplateCube templateCube)
        {
	        using (ScopesLogger scopesLogger = new ScopesLogger(errorHandlingService, false))
	        {
		        scopesLogger.Debug("Creating part " + name);
		        ProPart part = ProPart.CreateNew(name);

		        if (part == null || !DatumPlaneFeatures.CreateDefaultDatumPlanes(part, false, false))
		        {
			        return null;
		        }

		        if (templateCube != null)
		        {
			        templateCube.Create(part.AsSolid(), rootTransformService);
		        }

		        part.Regenerate();
		        scopesLogger.Trace("Part is created and regereratd");
		        return part;
	        }
        }
	}
}
