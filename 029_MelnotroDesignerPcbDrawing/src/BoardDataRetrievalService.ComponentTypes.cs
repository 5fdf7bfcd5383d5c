using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataRetreival;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using OccProxy;
using PCB;

namespace Melnotro.Designer.PcbDrawing;

/// <summary>
/// Component types of the assembly data: one type a footprint key, built from a copy of its first
/// component normalised to the top side at the origin (pads, silkscreen, assembly drawing, bounds),
/// and its 3D shape, which the host saves as a model file and the projection pool projects.
/// </summary>
public partial class BoardDataRetrievalService
{
    /// <summary>
    /// Gives every component of the board and of its embedded boards its type key for this update.
    /// </summary>
    void PrepareComponentPackages(RetrieveDataContext context)
    {
        var boards = new[] { context.Board }.Concat(context.EmbeddedBoards.Select(embedded => embedded.ChildBoard));
        foreach (IPCB_Component component in boards.SelectMany(board => board.GetBoardComponents()))
        {
            if (!context.ComponentToFootprintId.ContainsKey(component))
            {
                context.ComponentToFootprintId.Add(component, GetFootprintKey(component));
            }
        }
    }

    /// <summary>
    /// The component's type key: the prepared one, or (for a component no update prepared, such as a
    /// normalised copy) the key worked out from the component itself.
    /// </summary>
    string GetPreparedFootprintId(IPCB_Component component, Dictionary<IPCB_Component, string> componentToFootprintId)
    {
        return componentToFootprintId.TryGetValue(component, out string footprintId) ? footprintId : GetFootprintKey(component);
    }

    /// <summary>
    /// Components of one footprint pattern share a type while their package (the host's hash of the
    /// footprint's primitives and bodies) is the same.
    /// </summary>
    static string GetFootprintKey(IPCB_Component component)
    {
        string packageHash = component.GetState_PackageSpecificHash();
        return string.IsNullOrEmpty(packageHash) ? component.GetState_Pattern() : component.GetState_Pattern() + "|" + packageHash;
    }

    /// <summary>
    /// The type of a component. A type kept from the board data before the update (same model hash
    /// and key) is reused with its projections; its shape is freed after the update, so it is made
    /// again when a view needs it. Otherwise the type is built from a normalised copy of the
    /// component, and when its model gives a shape, each body's projections are queued for the
    /// rotations the type's components take.
    /// </summary>
    DrawingComponentType GetComponentType(ComponentImportContext context, IPCB_Component component, IEnumerable<ComponentProjectionRotation> possibleRotations,
        DrawingComponentType oldComponentType, IPCB_GeometryMaker geometryMaker, Dictionary<IPCB_Component, string> componentToFootprintId)
    {
        if (oldComponentType != null)
        {
            // Rotations its components did not take before get projections still to be made.
            foreach (DrawingComponentBody body in oldComponentType.Bodies)
            {
                AddNotProjectedRotations(body, possibleRotations);
            }

            oldComponentType.ShapeInited = false;
            return oldComponentType;
        }

        var componentType = new DrawingComponentType(context.Document)
        {
            DisplayName = GetFootprintDisplayName(component),
            Height = measurementUnitsService.CoordsToPoints(component.GetState_Height()),
        };

        using (var componentCopy = new PCBComponentCopy(component))
        {
            IPCB_Component copy = componentCopy.ComponentCopy;
            componentType.TopLayerPads = GetComponentTypePads(copy, geometryMaker, TV6_Layer.eV6_TopLayer);
            componentType.BottomLayerPads = GetComponentTypePads(copy, geometryMaker, TV6_Layer.eV6_BottomLayer);
            componentType.Silkscreen = GetComponentTypeContours(copy, new V7_Layer(TV6_Layer.eV6_TopOverlay).ID);
            componentType.AssemblyDrawing = context.TopAssemblyLayerId.HasValue
                ? GetComponentTypeContours(copy, context.TopAssemblyLayerId.Value)
                : new DrawingContourWithThickness[0];

            bool hasBodies = GetComponentChildren(copy, TObjectId.eComponentBodyObject).Any();
            if (hasBodies)
            {
                PrepareComponentShape(componentType, copy, componentToFootprintId);
            }

            componentType.Bodies = hasBodies ? new[] { CreateComponentTypeBody(context.Document, possibleRotations) } : new DrawingComponentBody[0];
        }

        componentType.TopCopperBoundingBox = Union(componentType.TopLayerPads.Select(pad => pad.Bounds));
        componentType.SilkscreenBoundingBox = Union(new[] { componentType.TopCopperBoundingBox }.Concat(componentType.Silkscreen.Select(GetContourBounds)));
        componentType.AssemblyDrawingBoundingBox = Union(new[] { componentType.TopCopperBoundingBox }.Concat(componentType.AssemblyDrawing.Select(GetContourBounds)));

        Rect bodiesBounds = componentType.TopCopperBoundingBox;
        if (componentType.Shape != null)
        {
            using (var shapeManager = new ShapeManager())
            using (BoundBox box = shapeManager.GetBoundBox(componentType.Shape))
            {
                var shapeBounds = new Rect(new Point(measurementUnitsService.MmsToPoints(box.MinX()), measurementUnitsService.MmsToPoints(box.MinY())),
                    new Point(measurementUnitsService.MmsToPoints(box.MaxX()), measurementUnitsService.MmsToPoints(box.MaxY())));
                // A model larger than the board can show (twice its larger side) is taken as broken:
                // its shape is not projected.
                if (box.IsVoid() || shapeBounds.Width > context.MaxComponentSize || shapeBounds.Height > context.MaxComponentSize)
                {
                    context.Errors.Add($"The 3D model of {componentType.DisplayName} is larger than the board allows; it is not projected.");
                    componentType.Shape.Dispose();
                    componentType.Shape = null;
                }
                else
                {
                    bodiesBounds.Union(shapeBounds);
                    componentType.MinZ = measurementUnitsService.MmsToPoints(box.MinZ());
                    componentType.Height = measurementUnitsService.MmsToPoints(box.MaxZ() - box.MinZ());
                }
            }
        }

        // A component with neither pads nor a model is drawn as a square of the default size.
        componentType.BodiesBoundingBox = bodiesBounds.IsEmpty
            ? new Rect(-DefaultComponentSize / 2, -DefaultComponentSize / 2, DefaultComponentSize, DefaultComponentSize)
            : bodiesBounds;

        if (componentType.Shape != null)
        {
            foreach (DrawingComponentBody body in componentType.Bodies)
            {
                context.ProjectionTasks.AddComponent(componentType, body, possibleRotations, componentType.Shape);
            }
        }

        return componentType;
    }

    /// <summary>
    /// The one body standing for the type's 3D model, with its projections still to be made.
    /// </summary>
    static DrawingComponentBody CreateComponentTypeBody(DrawingDocument document, IEnumerable<ComponentProjectionRotation> possibleRotations)
    {
        var body = new DrawingComponentBody(document) { BodyType = DrawingComponentBodyType.Generic, BoardSide = BoardSide.Top };
        AddNotProjectedRotations(body, possibleRotations);
        return body;
    }

    /// <summary>
    /// A body's projections not yet made, for the top and for each side at each rotation it has none
    /// for (the projection pool fills them; ones left empty are retried).
    /// </summary>
    static void AddNotProjectedRotations(DrawingComponentBody body, IEnumerable<ComponentProjectionRotation> rotations)
    {
        body.AssemblyDrawingTop ??= NotProjected(new ComponentProjectionRotation());
        body.AssemblyDrawingsFront ??= new List<ComponentBodyProjection>();
        body.AssemblyDrawingsBack ??= new List<ComponentBodyProjection>();
        body.AssemblyDrawingsLeft ??= new List<ComponentBodyProjection>();
        body.AssemblyDrawingsRight ??= new List<ComponentBodyProjection>();
        foreach (ComponentProjectionRotation rotation in rotations)
        {
            if (!body.AssemblyDrawingsFront.Any(p => p.EqualRotation(rotation))) body.AddFrontProjection(NotProjected(rotation));
            if (!body.AssemblyDrawingsBack.Any(p => p.EqualRotation(rotation))) body.AddBackProjection(NotProjected(rotation));
            if (!body.AssemblyDrawingsLeft.Any(p => p.EqualRotation(rotation))) body.AddLeftProjection(NotProjected(rotation));
            if (!body.AssemblyDrawingsRight.Any(p => p.EqualRotation(rotation))) body.AddRightProjection(NotProjected(rotation));
        }
    }

    static ComponentBodyProjection NotProjected(ComponentProjectionRotation rotation)
    {
        return new ComponentBodyProjection
        {
            ComponentRotationX = rotation.ComponentRotationX,
            ComponentRotationZ = rotation.ComponentRotationZ,
            Contours = new DrawingProjectedContour[0],
        };
    }

    /// <summary>
    /// The host saves the normalised component's 3D model as a file named by its type key and model
    /// hash in the board's model folder; with the model cache on, a file saved before is used again.
    /// The shape is then loaded from it.
    /// </summary>
    void PrepareComponentShape(DrawingComponentType componentType, IPCB_Component componentCopy, Dictionary<IPCB_Component, string> componentToFootprintId)
    {
        string name = GetPreparedFootprintId(componentCopy, componentToFootprintId) + "_" + componentCopy.GetState_ModelHash();
        name = Path.GetInvalidFileNameChars().Aggregate(name, (current, invalid) => current.Replace(invalid, '_'));
        componentType.ShapeFileName = Path.Combine(GetBoardModelFolder(componentCopy.GetState_Board()), name + ".step");

        if (!(useOCCModelCache && File.Exists(componentType.ShapeFileName)) && !componentCopy.SaveModelToFile(componentType.ShapeFileName))
        {
            File.Delete(componentType.ShapeFileName);
        }

        componentType.ShapeSize = File.Exists(componentType.ShapeFileName) ? new FileInfo(componentType.ShapeFileName).Length : 0;
        LoadComponentShape(componentType);
    }

    /// <summary>
    /// Reads the type's shape from its model file (none when there is no file or it does not read);
    /// either way the type's shape is then made.
    /// </summary>
    void LoadComponentShape(DrawingComponentType componentType)
    {
        if (File.Exists(componentType.ShapeFileName))
        {
            IOccWrapperHelper.SetOCCPath();
            using (var document = new OCCDocument())
            {
                if (document.LoadFromStep(componentType.ShapeFileName))
                {
                    componentType.Shape = document.GetShape();
                }
            }
        }

        componentType.ShapeInited = true;
    }

    List<IPCB_Primitive> GetComponentChildren(IPCB_Component component, params TObjectId[] objectIds)
    {
        var children = new List<IPCB_Primitive>();
        IPCB_GroupIterator iterator = component.GroupIterator_Create();
        try
        {
            var objectSet = new TObjectSet();
            foreach (TObjectId objectId in objectIds)
            {
                objectSet.Add(objectId);
            }

            iterator.AddFilter_ObjectSet(objectSet);
            iterator.AddFilter_AllLayers();
            for (IPCB_Primitive child = iterator.FirstPCBObject(); child != null; child = iterator.NextPCBObject())
            {
                children.Add(child);
            }
        }
        finally
        {
            component.GroupIterator_Destroy(ref iterator);
        }

        return children;
    }

    /// <summary>
    /// The copper of the component's pads on one side, relative to the component's origin.
    /// </summary>
    DrawingBoardPad[] GetComponentTypePads(IPCB_Component component, IPCB_GeometryMaker geometryMaker, TV6_Layer layer)
    {
        var pads = new List<DrawingBoardPad>();
        foreach (IPCB_Pad pad in GetComponentChildren(component, TObjectId.ePadObject).Cast<IPCB_Pad>())
        {
            IPCB_GeometryItems items = IPCB_GeometryMakerHelper.BuildGeometry(geometryMaker, pad);
            BoardPrimitiveGeometryItem[] geometry = GetLayerGeometryItems(items, new V7_Layer(layer), TGeometryLayerType.eGeometryLayerType_Copper);
            if (geometry.Length > 0)
            {
                pads.Add(new DrawingBoardPad
                {
                    CenterPoint = measurementUnitsService.CoordsToPoints(new CoordPoint { X = pad.GetState_XLocation(), Y = pad.GetState_YLocation() }),
                    Designator = pad.GetState_Name(),
                    Geometry = geometry,
                    PadType = pad.GetState_Layer() == TV6_Layer.eV6_MultiLayer ? PadType.ThroughHole : PadType.Smd,
                });
            }
        }

        return pads.ToArray();
    }

    /// <summary>
    /// The component's lines and arcs on a layer as open contours with their widths, relative to the
    /// component's origin.
    /// </summary>
    DrawingContourWithThickness[] GetComponentTypeContours(IPCB_Component component, uint layerId)
    {
        var contours = new List<DrawingContourWithThickness>();
        foreach (IPCB_Primitive primitive in GetComponentChildren(component, TObjectId.eTrackObject, TObjectId.eArcObject))
        {
            if (primitive.GetState_V7Layer().ID != layerId)
            {
                continue;
            }

            if (primitive is IPCB_Track track)
            {
                contours.Add(new DrawingContourWithThickness
                {
                    Thickness = measurementUnitsService.CoordsToPoints(track.GetState_Width()),
                    Segments = new[]
                    {
                        new DrawingPolySegment(measurementUnitsService.CoordsToPoints(new CoordPoint { X = track.GetState_X1(), Y = track.GetState_Y1() })),
                        new DrawingPolySegment(measurementUnitsService.CoordsToPoints(new CoordPoint { X = track.GetState_X2(), Y = track.GetState_Y2() })),
                    },
                });
            }
            else if (primitive is IPCB_Arc arc)
            {
                contours.Add(new DrawingContourWithThickness
                {
                    Thickness = measurementUnitsService.CoordsToPoints(arc.GetState_LineWidth()),
                    Segments = new[]
                    {
                        new DrawingPolySegment
                        {
                            Kind = PolySegmentKind.Arc,
                            Point = measurementUnitsService.CoordsToPoints(new CoordPoint { X = arc.GetState_StartX(), Y = arc.GetState_StartY() }),
                            Center = measurementUnitsService.CoordsToPoints(new CoordPoint { X = arc.GetState_CenterX(), Y = arc.GetState_CenterY() }),
                            Radius = measurementUnitsService.CoordsToPoints(arc.GetState_Radius()),
                            Angle1 = arc.GetState_StartAngle(),
                            Angle2 = arc.GetState_EndAngle(),
                        },
                    },
                });
            }
        }

        return contours.ToArray();
    }

    static Rect GetContourBounds(DrawingContourWithThickness contour)
    {
        Rect bounds = Rect.Empty;
        foreach (DrawingPolySegment segment in contour.Segments)
        {
            bounds.Union(segment.Kind == PolySegmentKind.Arc
                ? new Rect(segment.Center.X - segment.Radius, segment.Center.Y - segment.Radius, 2 * segment.Radius, 2 * segment.Radius)
                : new Rect(segment.Point, segment.Point));
        }

        if (!bounds.IsEmpty)
        {
            bounds.Inflate(contour.Thickness / 2, contour.Thickness / 2);
        }

        return bounds;
    }

    static Rect Union(IEnumerable<Rect> rects)
    {
        Rect result = Rect.Empty;
        foreach (Rect rect in rects)
        {
            result.Union(rect);
        }

        return result;
    }
}
