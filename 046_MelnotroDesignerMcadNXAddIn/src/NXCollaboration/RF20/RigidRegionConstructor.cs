/*
 * Builds and updates the NX geometry of a rigid board region. CreateRegionAssembly makes a named
 * part and an assembly around it, and tags both with collaboration attributes.
 * EnsureBoardFeatureExists and BuildDatumCsys then work on a proxy over those parts. They add or
 * update the outline sketch, its extrude between the layer heights, and a datum coordinate system.
 * Each of those two methods sets the session's work part first, so new geometry is created in the
 * intended part.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mcad.NXAddIn.Design;
using Melnotro.Designer.Mcad.NXAddIn.Enumerations;
using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Proxies;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using NXOpen;
using NXOpen.GeometricUtilities;
using NXOpen.Features;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration.RF20
{
    [Export]
    public class RigidRegionConstructor : RegionConstructor
    {
        /// <summary>
        /// Combined with the region and project names, for example region "R1" and project "P" give
        /// "RigidAssembly_R1_P" and "RigidPart_R1_P".
        /// </summary>
        private const string RigidAassemblyPrefix = "RigidAssembly";
        private const string RigidPartPrefix = "RigidPart";
        private const string FeatureName = "BoardOutline";
        private readonly ISketchSmartModificationService sketchSmartModificationService;
        private readonly TransformService transformService;

        /// <summary>
        /// Most dependencies pass through to the base class; only the sketch modification and
        /// transform services are kept here.
        /// </summary>
        [ImportingConstructor]
        public RigidRegionConstructor(
            HostingService hostingService, 
            LocalPartFactory partFromTemplateFactory,
            HoleAppender holeAppender,
            CutoutAppender cutoutAppender,
            KeepoutAppender keepoutAppender,
            IMeasurementUnitsService measurementUnitsService,
            IErrorHandlingService errorHandlingService,
            IDesignChangesPolicy designChangesPolicy,
            IBoardGeometryService boardGeometryService,
            MelnotroToNXShapeConverter shapeConverter,
            ISketchSmartModificationService sketchSmartModificationService,
            TransformService transformService)            
            : base(hostingService, holeAppender, cutoutAppender, keepoutAppender, measurementUnitsService, 
                  errorHandlingService, designChangesPolicy, boardGeometryService, shapeConverter)
        {
            this.sketchSmartModificationService = sketchSmartModificationService;
            this.transformService = transformService;
        }

        private string GetRigidAssemblyName(string projectName, string regionName)
        {
            return $"{RigidAassemblyPrefix}_{regionName}_{projectName}";
        }

        private string GetRigidPartName(string projectName, string regionName)
        {
            return $"{RigidPartPrefix}_{regionName}_{projectName}";
        }

        /// <summary>
        /// The part is created before the assembly, and if either factory call returns null, a
        /// warning is logged and null is returned. The assembly gets the region type and name, and
        /// the part gets the Board component type. Only after that is the part added as the
        /// assembly's child.
        /// </summary>
        public Part CreateRegionAssembly(ProjectData project, RigidFlexPartFactory partFactory, BoardRegion boardRegion)
        {
            var partName = GetRigidPartName(project.ModelName, boardRegion.Name);
            var part = partFactory.CreateRigidPart(partName);
            if (part == null)
            {
                ErrorHandlingService.Logger.Warn($"Unable to create rigid part for region {boardRegion.Name}");
                return null;
            }

            var assemblyName = GetRigidAssemblyName(project.ModelName, boardRegion.Name);
            var assemblyPart = partFactory.CreateRigidAssembly(assemblyName);
            if (assemblyPart == null)
            {
                ErrorHandlingService.Logger.Warn($"Unable to create rigid assembly for region {boardRegion.Name}");
                return null;
            }

            assemblyPart.SetParameter("Melnotro_NX_CollaborationAttribSet",
                "RegionType", "Rigid");

            assemblyPart.SetParameter("Melnotro_NX_CollaborationAttribSet",
                "RegionName", boardRegion.Name);

            var componentType = CollaborationComponentType.Board.EnumToString();
            part.SetParameter("Melnotro_NX_CollaborationAttribSet", 
                ParamsStorage.ComponentParameterType, componentType);

            assemblyPart.AddChildPart(part);
            return assemblyPart;
        }

        public void EnsureBoardFeatureExists(RigidRegionProxy rigidRegionProxy, 
            IDesignData designData, BoardRegion boardRegion, IEnumerable<DesignChangeItem> changes)
        {
            // Decides below whether the existing sketch or extrude must be updated, keyed by the
            // proxy's region name.
            var changeAnalyzer = new ChangeAnalyzer(designData, changes);

            var rigidRegionPart = rigidRegionProxy.BoardProxy.Part;
            // The board part becomes the work part so that any new sketch or extrude is created
            // inside it.
            HostingService.McadSession.Parts.SetWork(rigidRegionPart);

            var sketch = rigidRegionProxy.BoardSketch;
            // A missing sketch is always built from the region shape; an existing one is touched
            // only when shape changes are reported for this region.
            if (sketch == null)
            {
                sketch = SketchUtils.CreateEmptySketchOnPart(rigidRegionPart);
                SketchUtils.ApplyShape(sketch, ShapeConverter, boardRegion.Shape, false);
                BlankObject(rigidRegionProxy.BoardComponent, sketch);
            }
            else if (changeAnalyzer.HasRegionShapeChanges(rigidRegionProxy.RegionName))
            {
                // The current sketch geometry becomes the "old" shape, which the smart
                // modification compares with the new region shape to edit the sketch in place.
                var sketchFeature = sketch.Feature as SketchFeature;
                var temporaryShapes = ShapeConverter.ConvertSketchFeatureToShapes(sketchFeature);
                var shape = new ComplexShape { Shapes = temporaryShapes.ToArray() };

                var changesApplicator = new SketchChangesApplicator(sketch, transformService, MeasurementUnitsService);
                // When the in-place edit reports false, the sketch is redrawn from the whole new
                // shape instead.
                if (!sketchSmartModificationService.ModifySketch(sketch, shape, boardRegion.Shape, changesApplicator))
                {
                    SketchUtils.ApplyShape(sketch, ShapeConverter, boardRegion.Shape, false);
                }

                BlankObject(rigidRegionProxy.BoardComponent, sketch);
            }

            // The extrude runs from the region's bottom layer height to its top, converted into NX
            // units.
            var zStart = MeasurementUnitsService.ConvertToNXUnits(boardRegion.RegionLayerZBottom, BoardUnitType.Layer);
            var zEnd = MeasurementUnitsService.ConvertToNXUnits(boardRegion.RegionLayerZTop, BoardUnitType.Layer);
            var boardFeature = rigidRegionProxy.BoardFeature;
            // With no extrude, a new one is made. An existing one has its limits changed only when
            // property changes are reported, and a failed change logs an error and stops before
            // the naming steps.
            if (boardFeature == null)
            {
                boardFeature = FeatureUtils.CreateExtrude(sketch, new Tuple<double, double>(zStart, zEnd));
            }
            else if (changeAnalyzer.HasRegionPropertyChanges(rigidRegionProxy.RegionName) 
                && !FeatureUtils.ModifyExtrudeLimits(boardFeature, new Tuple<double, double>(zStart, zEnd)))
            {
                ErrorHandlingService.LogError($"Unable to modify region geometry for region '{boardRegion.Name}'.");
                return;
            }

            // Reached when CreateExtrude gave back no feature.
            if (boardFeature == null)
            {
                ErrorHandlingService.LogError($"Unable to create region geometry for region '{boardRegion.Name}'.");
                return;
            }

            // The name, type parameter and colour are set on every successful call, even when
            // nothing changed, so they are reapplied each time.
            boardFeature.SetName(FeatureName);
            var boardFeatureType = BoardFeatureType.BoardOutline.EnumToString();
            boardFeature.SetParameter(ParamsStorage.FeatureParameterType, boardFeatureType);
            boardFeature.SetFeatureColor("Rigid", boardRegion.Color);

            rigidRegionProxy.SetBoardLayers(boardRegion.Layers);
        }

        /// <summary>
        /// Returns at once when the region part already has a default datum csys, so repeated calls
        /// add no duplicates. Otherwise a csys is created at the origin in the region part and
        /// blanked in the region component. Hiding the board's existing default csys likewise
        /// happens only on that path.
        /// </summary>
        public void BuildDatumCsys(RigidRegionProxy rigidRegionProxy, IDesignData boardData)
        {
            var csys = rigidRegionProxy.GetDefaultDatumCsys();
            if (csys != null)
            {
                return;
            }

            var region = rigidRegionProxy.Part;
            HostingService.McadSession.Parts.SetWork(region);
            csys = CreateDatumCsys(region, new Point3d());
            if (csys != null)
            {
                BlankFeature(rigidRegionProxy.Component, csys);
            }

            var boardCsys = rigidRegionProxy.BoardProxy.GetDefaultDatumCsys();
            if (boardCsys != null)
            {
                BlankFeature(rigidRegionProxy.BoardProxy.Component, boardCsys);
            }
        }

        /// <summary>
        /// Builds an xform at the given origin with unit X and Y axes, forces an identity
        /// orientation, and makes a coordinate system from it that updates within modeling. That
        /// coordinate system is then wrapped in a datum csys feature.
        /// </summary>
        private DatumCsys CreateDatumCsys(Part part, Point3d origin)
        {
            Vector3d xAxis = new Vector3d(1, 0, 0);
            Vector3d yAxis = new Vector3d(0, 1, 0);

            Xform xform = part.Xforms.CreateXform(origin, xAxis, yAxis, SmartObject.UpdateOption.WithinModeling, 1.0);
            Matrix3x3 orientation = Matrix3x3Utils.Identity();
            xform.SetOrientation(orientation);
            var csys = part.CoordinateSystems.CreateCoordinateSystem(xform, SmartObject.UpdateOption.WithinModeling);

            return FeatureUtils.CreateDatumCsys(csys);
        }
    }
}
