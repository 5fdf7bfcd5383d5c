using System;
using System.ComponentModel.Composition;
using CreoApp.CreoHost;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    /// <summary>
    /// The Creo side of change indication (022's ChangeIndicationService asks it for one item per previewed
    /// object): the object's outline is sketched in the board part and extruded as a surface named
    /// "Preview_indication", which a BlinkedIndicationItem makes blink. One preview is kept at a time: the
    /// earlier one (found by its sketch's name, ProAssemblyExtensions.GetPreviewIndicationFeature) is removed
    /// before a new one is made.
    /// </summary>
    [Export(typeof(IBoardIndicationService))]
    class BlinkedIndicationService : IBoardIndicationService
    {
        [Import]
        private IBoardGeometryService boardGeometryService;

        [Import]
        private IErrorHandlingService errorHandlingService;

        private readonly IndicationMaterial material = new IndicationMaterial
        {
            Color = 0x00FF00FF,
            Scale = 1.0,
            Transparency = 0.5
        };

        /// <summary>Items are made and blink on the caller's thread; nothing runs in the background.</summary>
        public bool IsRunning => false;

        public IChangeIndicationItem CreateIndicationItemForObject(IndicationContext dataContext, BoardObject boardObject, DataChangeType changeType)
            => CreateIndicationItemForObject2(dataContext, boardObject, new DesignChangeItem { ChangeType = changeType, BoardObject = boardObject });

        public IChangeIndicationItem CreateIndicationItemForObject2(IndicationContext dataContext, BoardObject boardObject, DesignChangeItem changeItem)
        {
            BoardContext boardContext = (dataContext?.CurrentDesignData as CreoBoardDesignData)?.Context;
            ProPart part = boardContext?.BoardOutlinePart;
            if (part == null || boardObject == null)
                return null;

            RemovePreview(boardContext.Assembly, part);

            // A changed or added object is shown as the incoming design has it; a removed one as the board has it.
            BoardDesignData newData = dataContext.NewDesignData as BoardDesignData;
            BoardDesignData boardData = newData ?? (BoardDesignData)dataContext.CurrentDesignData;
            if (newData != null && changeItem.ChangeType != DataChangeType.Removed)
                boardObject = newData.GetBoardObjectByDesignator(boardObject.Designator, changeItem.UniqueID) ?? boardObject;

            int thickness = boardData.BoardThickness;
            ProFeature indication;
            try
            {
                switch (boardObject)
                {
                    case BoardComponent component when component.ComponentType?.BodyShape?.Shape != null:
                        GeometricShape body = component.ComponentType.BodyShape.Shape.Clone();
                        body.Translate(component.Location.X, component.Location.Y);
                        body.Rotate(component.Location, component.Rotation);
                        indication = CreateIndicationExtrude(part, body, component.ComponentType.BodyShape.Height, thickness, component.Placement);
                        break;
                    case BoardHole hole:
                        GeometricShape holeShape = boardGeometryService.GetBoardObjectShape(hole, boardData);
                        holeShape.Translate(hole.Location.X, hole.Location.Y);
                        holeShape.Rotate(hole.Location, hole.Rotation);
                        indication = CreateIndicationExtrude(part, holeShape, DesignConstants.HoleHeightPreviewIndication * thickness, thickness, BoardComponentPlacement.Both);
                        break;
                    case BoardCutout cutout:
                        indication = CreateIndicationExtrude(part, cutout.Shape, DesignConstants.CutoutHeightPreviewIndication * thickness, thickness, BoardComponentPlacement.Both);
                        break;
                    case BoardArea area:
                        indication = CreateIndicationExtrude(part, boardGeometryService.GetBoardObjectShape(area, boardData),
                            DesignConstants.CutoutHeightPreviewIndication * thickness, thickness, area.Placement);
                        break;
                    default:
                        return null;
                }
            }
            catch (Exception ex)
            {
                errorHandlingService.Logger.Error($"Cannot show the preview of '{boardObject.Designator}': {ex.Message}");
                return null;
            }

            return indication == null ? null : new BlinkedIndicationItem(part, indication, material);
        }

        /// <summary>
        /// Sketches the shape on the board part's FRONT plane (the board's bottom face, as the cutouts and
        /// areas are sketched) and extrudes it as a surface: up through the board and height above it for
        /// the top side, height below it for the bottom side, else height beyond both faces.
        /// </summary>
        private ProFeature CreateIndicationExtrude(ProPart part, GeometricShape shape, int height, int thickness, BoardComponentPlacement placement)
        {
            var transformService = new GeometryTransformService(part);
            var entities = ShapesFactory.MakeEntities(shape, new BoardPoint(0, 0), transformService, out _);
            if (entities.Count == 0)
                return null;
            ProFeature sketch = SketchedCurveFactory.CreateSketchedCurve(part, entities, SketchedCurveFactory.DefaultProperties(DesignConstants.PreviewIndication));

            var parameters = new ExtrudeFactory.Parameters
            {
                Name = DesignConstants.PreviewIndication,
                SketcherId = sketch.ModelItemId,
                Surface = true,
                DepthFromType = ExtrudeFactory.ProDepthFromType.PRO_EXT_DEPTH_FROM_BLIND,
                DepthToType = ExtrudeFactory.ProDepthToType.PRO_EXT_DEPTH_TO_BLIND,
                Direction = ExtrudeFactory.ProExtDirection.PRO_EXT_CR_IN_SIDE_TWO,
                DepthToValue = transformService.AdToCreo(thickness + height)
            };
            if (placement == BoardComponentPlacement.Bottom)
            {
                parameters.Direction = ExtrudeFactory.ProExtDirection.PRO_EXT_CR_IN_SIDE_ONE;
                parameters.DepthToValue = transformService.AdToCreo(height);
            }
            else if (placement != BoardComponentPlacement.Top)
            {
                parameters.DepthFromType = ExtrudeFactory.ProDepthFromType.PRO_EXT_DEPTH_FROM_NONE;
                parameters.DepthToType = ExtrudeFactory.ProDepthToType.PRO_EXT_DEPTH_SYMMETRIC;
                parameters.DepthToValue = 2 * transformService.AdToCreo(thickness + height);
            }

            ProFeature extrude = ExtrudeFactory.CreateExtrude(part, parameters);
            extrude.ModelItemName = DesignConstants.PreviewIndication;
            return extrude;
        }

        /// <summary>Removes the earlier preview's extrude and its sketch from the board part.</summary>
        private void RemovePreview(ProAssembly assembly, ProPart part)
        {
            try
            {
                ProFeature previous = assembly.GetPreviewIndicationFeature(part);
                if (previous == null)
                    return;
                ProFeature sketch = ExtrudeFactory.GetSketcherFeature(previous);
                previous.Remove();
                sketch?.Remove();
            }
            catch (Exception ex)
            {
                errorHandlingService.Logger.Warn("Cannot remove the earlier change preview: " + ex.Message);
            }
        }
    }
}
