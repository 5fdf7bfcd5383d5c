using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Globalization;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using IdxSchema2;

namespace Melnotro.Designer.Mechatronic
{
    /// <summary>
    /// Reads the IDX 2.0 board design that DesignExportService writes: design summary (units, file
    /// name, colour, translation, origin), the board outline and thickness of the board stratum,
    /// the component types with their instances, the holes and the cutouts. Exported through MEF
    /// under IDesignImportService, which the user actions and the MCAD add-ins import.
    /// </summary>
    [Export(typeof(IDesignImportService))]
    class DesignImportService : IDesignImportService
    {
        [Import]
        IMeasurementUnitsService measurementUnitsService;

        [Import]
        IDataSerializationService dataSerializationService;

        public IDesignData ImportDesign(Stream stream, DataImportContext importContext)
        {
            var dataSet = dataSerializationService.LoadData(stream) as EDMDDataSet;
            if (dataSet?.Body?.Items == null)
                throw new InformationMessageException("The file holds no IDX design.");

            var objects = new Dictionary<string, EDMDObject>();
            foreach (var item in dataSet.Body.Items.Where(x => x.id != null))
                objects[item.id] = item;

            var summary = dataSet.Body.Items.OfType<EDMDExternalSource>().FirstOrDefault(x => x.Name == "IDX_DESIGN_SUMMARY");
            var unit = ReadUnit(Property(summary, "IDX_DESIGN_UNITS"));
            var items = dataSet.Body.Items.OfType<EDMDItem>().ToList();

            var componentTypes = new List<BoardComponentType>();
            var holes = new List<BoardHole>();
            var cutouts = new List<BoardCutout>();
            ComplexShape outline = null;
            var thickness = 0;

            // Instances are the assembly items; each names its part (single item) and that the shape it stands for.
            foreach (var assembly in items.Where(x => x.ItemType == EDMDItemType.assembly && x.ItemInstance != null && x.ItemInstance.Length == 1))
            {
                var instance = assembly.ItemInstance[0];
                var part = instance.Item == null ? null : Find<EDMDItem>(objects, instance.Item);
                var shape = part?.Shape == null ? null : Find<EDMDObject>(objects, part.Shape);

                if (shape is EDMDAssemblyComponent assemblyComponent)
                {
                    var componentType = componentTypes.FirstOrDefault(x => x.Id == part.id);
                    if (componentType == null)
                    {
                        componentType = new BoardComponentType() { Id = part.id };
                        var body = ReadShapeElement(objects, assemblyComponent.ShapeElement[0], unit, out var lower, out var upper);
                        componentType.BodyShape = new ComponentBodyShape() { Shape = body, StandoffHeight = lower, Height = upper };
                        componentTypes.Add(componentType);
                    }
                    var component = new BoardComponent()
                    {
                        Id = assembly.id,
                        Designator = instance.Name,
                        ComponentType = componentType,
                        IsLocked = Property(instance, "IsLocked") == bool.TrueString,
                        IsFree3DBody = Property(instance, "IsFree3dBody") == bool.TrueString,
                        BoardRegionName = Property(instance, "BoardRegion"),
                    };
                    ReadTransformation(instance.Transformation, unit, component);
                    componentType.Components.Add(component);
                }
                else if (shape is EDMDInterStratumFeature feature && feature.InterStratumFeatureType == EDMDInterStratumFeatureType.Cutout)
                {
                    var cutout = new BoardCutout()
                    {
                        Designator = instance.Name,
                        Shape = ReadShapeElement(objects, feature.ShapeElement[0], unit, out _, out _),
                    };
                    ReadTransformation(instance.Transformation, unit, cutout);
                    cutouts.Add(cutout);
                }
                else if (shape is EDMDInterStratumFeature holeFeature)
                {
                    // Vias come back as the plated holes VIA_n the export adds for them.
                    var hole = new BoardHole()
                    {
                        Designator = instance.Name,
                        IsPlated = holeFeature.InterStratumFeatureType == EDMDInterStratumFeatureType.PlatedHole,
                        HoleType = (HoleType)Enum.Parse(typeof(HoleType), Property(holeFeature, "HoleType")),
                        Diameter = int.Parse(Property(holeFeature, "HoleDiameter"), CultureInfo.InvariantCulture),
                        Size = new BoardPoint(int.Parse(Property(holeFeature, "HoleWidth"), CultureInfo.InvariantCulture),
                            int.Parse(Property(holeFeature, "HoleHeight"), CultureInfo.InvariantCulture)),
                        AssociatedComponentDesignator = Property(instance, "ICMIDX_ATTRIBUTE_HOLE_ASSOCIATED_PART"),
                    };
                    // Original designator and unique id follow the name when the hole has both.
                    if (instance.InstanceName != null && instance.InstanceName.Length == 3)
                    {
                        hole.OriginalDesignator = instance.InstanceName[1].ObjectName;
                        hole.UniqueID = instance.InstanceName[2].ObjectName;
                    }
                    ReadTransformation(instance.Transformation, unit, hole);
                    holes.Add(hole);
                }
                else if (shape is EDMDStratum stratum && instance.Name == "BoardOutline")
                {
                    var outlineShape = ReadShapeElement(objects, stratum.ShapeElement[0], unit, out _, out _);
                    outline = outlineShape as ComplexShape ?? new ComplexShape() { Shapes = new[] { outlineShape } };
                    var thicknessText = Property(instance, "THICKNESS");
                    if (thicknessText != null)
                        thickness = measurementUnitsService.UnitToCoord(unit, double.Parse(thicknessText, CultureInfo.InvariantCulture));
                }
            }

            var design = new BoardDesignData(componentTypes, holes, cutouts, false)
            {
                Unit = unit,
                BoardOutline = outline,
                BoardThickness = thickness,
                DesignFileName = Property(summary, "IDX_DESIGN_FILE"),
            };
            var color = Property(summary, "BoardColor");
            if (color != null)
                design.BoardColor = uint.Parse(color, CultureInfo.InvariantCulture);
            var translation = Property(summary, "AD_COORDINATE_SYSTEM_TRANSLATION");
            if (translation != null)
                design.CoordinateSystemTranslation = BoardPoint.Parse(translation);
            var origin = Property(summary, "AD_BOARD_ORIGIN");
            if (origin != null)
                design.BoardOrigin = BoardPoint.Parse(origin);
            return design;
        }

        /// <summary>The server's MCAD settings change nothing the design file holds; read as above.</summary>
        public IDesignData ImportDesign(Stream stream, DataImportContext importContext, ServerSettingsLazyCache serverSettingsCache)
        {
            return ImportDesign(stream, importContext);
        }

        /// <summary>No built part reads a multiboard file back (MbaActionsService, its only caller, is left out).</summary>
        public IMbaDesignData ImportMBADesign(Stream targetStream, DataImportContext importContext)
        {
            throw new NotSupportedException("Reading a multiboard IDX design is not supported.");
        }

        static T Find<T>(Dictionary<string, EDMDObject> objects, string id) where T : EDMDObject
        {
            objects.TryGetValue(id, out var result);
            return result as T;
        }

        static string Property(EDMDExtensibleObject obj, string name)
        {
            var property = obj?.UserProperty?.OfType<EDMDUserSimpleProperty>()
                .FirstOrDefault(x => x.Key != null && x.Key.Length > 0 && x.Key[0].ObjectName == name);
            return property?.Value;
        }

        static BoardUnitType ReadUnit(string summaryUnit)
        {
            switch (summaryUnit)
            {
                case "IDX_DESIGN_SUMMARY_UNITS_MIL":
                    return BoardUnitType.Mil;
                case "IDX_DESIGN_SUMMARY_UNITS_MM":
                    return BoardUnitType.mm;
                case "IDX_DESIGN_SUMMARY_UNITS_AD_COORD":
                    return BoardUnitType.AdCoord;
                default:
                    throw new Exception("Unexpected value of IDX_DESIGN_UNITS property: " + summaryUnit);
            }
        }

        int ToCoord(BoardUnitType unit, EDMDLengthProperty length)
        {
            return length == null ? 0 : measurementUnitsService.UnitToCoord(unit, length.Value);
        }

        /// <summary>Shape element → curve set (bounds) → its curves; one curve comes back as is, more as a ComplexShape.</summary>
        GeometricShape ReadShapeElement(Dictionary<string, EDMDObject> objects, string shapeElementId, BoardUnitType unit, out int lowerBound, out int upperBound)
        {
            var shapeElement = Find<EDMDShapeElement>(objects, shapeElementId);
            var curveSet = shapeElement == null ? null : Find<EDMDCurveSet2d>(objects, shapeElement.DefiningShape);
            if (curveSet == null)
                throw new Exception("Unable to obtain the shape curveset of " + shapeElementId);
            lowerBound = ToCoord(unit, curveSet.LowerBound);
            upperBound = ToCoord(unit, curveSet.UpperBound);
            var curves = (curveSet.DetailedGeometricModelElement ?? new string[0]).Select(id => ReadCurve(objects, id, unit)).ToArray();
            return curves.Length == 1 ? curves[0] : new ComplexShape() { Shapes = curves };
        }

        GeometricShape ReadCurve(Dictionary<string, EDMDObject> objects, string curveId, BoardUnitType unit)
        {
            var curve = Find<EDMDObject>(objects, curveId);
            switch (curve)
            {
                case EDMDPolyLine polyline:
                    var points = new List<BoardPoint>();
                    foreach (var point in polyline.Point.Select(id => Find<EDMDCartesianPoint>(objects, id)))
                    {
                        var boardPoint = new BoardPoint(ToCoord(unit, point.X), ToCoord(unit, point.Y));
                        // The export joins a polyline to the next shape's start; a repeated point adds no segment.
                        if (points.Count == 0 || boardPoint != points.Last())
                            points.Add(boardPoint);
                    }
                    return new PolylineShape() { Points = points.ToArray() };
                case EDMDCircleCenter circle:
                    var center = Find<EDMDCartesianPoint>(objects, circle.Center);
                    return new CircleShape() { Center = new BoardPoint(ToCoord(unit, center.X), ToCoord(unit, center.Y)), Diameter = ToCoord(unit, circle.Diameter) };
                case EDMDArc arc:
                    // The export keeps the arc in board coordinates, in properties named by id.
                    string Value(string id) => arc.UserProperty.OfType<EDMDUserSimpleProperty>().First(x => x.id == id).Value;
                    return new ArcShape()
                    {
                        Center = new BoardPoint(int.Parse(Value("CenterX"), CultureInfo.InvariantCulture), int.Parse(Value("CenterY"), CultureInfo.InvariantCulture)),
                        Radius = int.Parse(Value("Radius"), CultureInfo.InvariantCulture),
                        StartAngle = double.Parse(Value("StartAngle"), CultureInfo.InvariantCulture),
                        EndAngle = double.Parse(Value("EndAngle"), CultureInfo.InvariantCulture),
                        Clockwise = Value("Clockwise") == "1",
                    };
                default:
                    throw new Exception("For shape geometry only polylines, circles and arcs are read, but " + curveId + " is " + curve?.GetType().Name);
            }
        }

        /// <summary>Inverse of the export's transformation: rotation from the matrix, bottom side where it is mirrored.</summary>
        void ReadTransformation(EDMDTransformation transformation, BoardUnitType unit, BoardObject boardObject)
        {
            if (transformation == null)
                return;
            boardObject.Location = new BoardPoint(ToCoord(unit, transformation.tx), ToCoord(unit, transformation.ty), ToCoord(unit, transformation.tz));
            boardObject.Rotation = MathUtilities.ToPositiveAngle(MathUtilities.RadiansToDegrees(Math.Atan2(-transformation.xy, transformation.xx)));
            var bottom = transformation.xx != 0 ? transformation.xx == -transformation.yy : transformation.xy == transformation.yx;
            if (boardObject is BoardComponent component)
                component.Placement = bottom ? BoardComponentPlacement.Bottom : BoardComponentPlacement.Top;
        }
    }
}
