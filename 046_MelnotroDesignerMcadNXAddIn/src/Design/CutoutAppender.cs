/*
 * Cuts board cutouts and cavities out of an NX board as subtracting extrude features. The entry
 * point checks the board feature and reads the Z origins of its top and bottom faces. It then
 * passes each cutout without self-intersections to CreateBoardCutout. That method sketches the
 * shape, picks extrude limits, subtracts from the first board body that accepts the extrude, and
 * tags the new feature with type, designators and color. Cavities get their limits from
 * GetCavityLimits, which drops any cavity lying wholly above or below the board.
 */
using Melnotro.Designer.Mcad.NXAddIn.Enumerations;
using Melnotro.Designer.Mcad.NXAddIn.NXCollaboration;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Properties;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic.Contracts;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using NXOpen;
using NXOpen.Features;
using NXOpen.GeometricUtilities;

namespace Melnotro.Designer.Mcad.NXAddIn.Design
{
    [Export]
    public class CutoutAppender
    {
        private readonly MelnotroToNXShapeConverter shapeConverter;
        private readonly IMeasurementUnitsService measurementUnitsService;
        private readonly IErrorHandlingService errorHandlingService;

        [ImportingConstructor]
        public CutoutAppender(MelnotroToNXShapeConverter shapeConverter, IMeasurementUnitsService measurementUnitsService, IErrorHandlingService errorHandlingService)
        {
            this.shapeConverter = shapeConverter;
            this.measurementUnitsService = measurementUnitsService;
            this.errorHandlingService = errorHandlingService;
        }


        public void ExecuteBoardObjectsAdding(IEnumerable<BoardCutout> cutouts, Feature boardFeature)
        {
            if (boardFeature == null)
            {
                errorHandlingService.Logger.Error("Board feature is null.");
                return;
            }

            if (!cutouts.Any())
            {
                return;
            }

            // The filter is lazy, so HasSelfIntersections runs once per cutout during the loop
            // below; self-intersecting cutouts are skipped without any log entry.
            var validCutouts = cutouts.Where(cutout => !cutout.HasSelfIntersections(out var _));

            var bottomBoardFaceNormal = boardFeature.GetFaceDirection(FeatureFaceType.Bottom)?.Item2;
            if (bottomBoardFaceNormal == null)
            {
                this.errorHandlingService.Logger.Error($"Unable to find bottom face of the board feature {boardFeature.Name}");
                return;
            }

            var topBoardFaceDirection = boardFeature.GetFaceDirection(FeatureFaceType.Top)?.Item2;
            if (topBoardFaceDirection == null)
            {
                this.errorHandlingService.Logger.Error($"Unable to find top face of the board feature {boardFeature.Name}");
                return;
            }

            foreach (var cutout in validCutouts)
            {
                // Each cutout gets its own try block, so a failure is logged with that cutout's
                // designator and the remaining cutouts are still processed.
                try
                {
                    CreateBoardCutout(cutout, boardFeature, topBoardFaceDirection.Origin.Z, bottomBoardFaceNormal.Origin.Z);
                }
                catch (Exception ex)
                {
                    this.errorHandlingService.LogError($"Unable to create {cutout.Designator}.", ex);
                }
            }
        }

        private NXObject CreateBoardCutout(BoardCutout cutout, Feature boardFeature, double top, double bottom)
        {
            var boardPart = boardFeature.OwningPart as Part;
            // The board's bodies are looked up again in the owning part by journal identifier, and
            // these part bodies become the extrude targets.
            var boardTargetBodies = boardFeature.GetBodies().Select(b => boardPart.Bodies.FindObject(b.JournalIdentifier)).ToArray();

            var featureSketch = SketchUtils.CreateEmptySketchOnPart(boardPart);
            SketchUtils.ApplyShape(featureSketch, this.shapeConverter, cutout.Shape);
            // Hides the sketch feature's body, so only the resulting cut stays visible.
            featureSketch.Feature.HideBody();

            // Plain cutouts use the limit pair (0, null). Cavities use their own converted bottom
            // and top Z values instead. A null pair means the cavity misses the board and nothing
            // is extruded.
            Tuple<double?, double?> cavityLimits = (cutout is BoardCavity cavity) ? GetCavityLimits(cavity, bottom, top) : new Tuple<double?, double?>(0, null);
            if (cavityLimits == null)
            {
                return null;
            }

            Feature feature = null;
            // Bodies are tried in order and the loop stops at the first non-null feature, so each
            // cutout subtracts from only one body.
            foreach (var targetBody in boardTargetBodies)
            {
                feature = FeatureUtils.CreateExtrude(featureSketch, cavityLimits, BooleanOperation.BooleanType.Subtract,
                    new[] { targetBody });

                if (feature != null)
                {
                    break;
                }
            }

            if (feature == null)
            {
                this.errorHandlingService.LogError(string.Format(LocalizedStrings.MessageCantCreateBoardCutoutFeature, cutout.Designator),
                    null);

                return null;
            }

            // The type, designator, original designator, unique id and associated component
            // designator are stored as feature parameters. The feature name goes through
            // GetVerifiedFeatureName before it is applied.
            var format = EnumConverter.EnumToString(BoardFeatureType.Cutout);
            feature.SetParameter(ParamsStorage.FeatureParameterType, format);
            feature.SetName(boardPart.GetVerifiedFeatureName(cutout.Designator));
            feature.SetParameter(ParamsStorage.FeatureParameterDesignator, cutout.Designator);
            feature.SetParameter(ParamsStorage.FeatureParameterHoleOriginalDesignator, cutout.OriginalDesignator);
            feature.SetParameter(ParamsStorage.FeatureParameterHoleUniqueId, cutout.UniqueID);
            feature.SetParameter(ParamsStorage.FeatureParameterAssociatedDesignator, cutout.AssociatedComponentDesignator);

            // The cutout takes the board feature's color.
            uint boardFeatureColor = boardFeature.GetColor();
            feature.SetFeatureColor(@"Cutout", boardFeatureColor);
            return feature;
        }

        private Tuple<double?, double?> GetCavityLimits(BoardCavity cavity, double boardBottom, double boardTop)
        {
            double cavityBottom = this.measurementUnitsService.ConvertToNXUnits(cavity.Bottom, BoardUnitType.Base);
            double cavityTop = this.measurementUnitsService.ConvertToNXUnits(cavity.Top, BoardUnitType.Base);
            // Touching counts as no overlap. For example, with the board from 0 to 1.6, a cavity
            // from 2 to 3 is ignored because 2 >= 1.6. A cavity from 0.5 to 1.0 returns (0.5,
            // 1.0).
            if (cavityTop <= boardBottom || cavityBottom >= boardTop)
            {
                this.errorHandlingService.Logger.Info(string.Format(LocalizedStrings.MessageCavityIgnoredNoIntersectionWithBoard, cavity.Designator));
                return null;
            }

            return new Tuple<double?, double?>(cavityBottom, cavityTop);
        }
    }
}
