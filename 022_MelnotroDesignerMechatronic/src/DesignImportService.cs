/*
 * Turns an IDX (EDMD) data set, as loaded by the serialization service, into board design data or
 * multiboard design data. ImportDesign first indexes every object by id and reads the unit from
 * the summary's external source. It then turns single items into placed or variant component
 * types, and walks the assembly items to build components, keepouts, cutouts, holes and the board
 * outline. Last, it fills in copper, variants and summary values. Geometry is resolved through the
 * id index, from shape element to curve set to curves, and lengths are converted to board
 * coordinates through the measurement units service. Component types must be read before
 * instances, because each instance looks up its type by part id. Via holes gathered in the
 * instance pass are handed to ReadCopper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Core.Utils;
using IdxSchema2;

namespace Melnotro.Designer.Mechatronic
{
    /// <summary>
    /// Reads the IDX 2.0 board design that DesignExportService writes: design summary (units, file
    /// name, colour, translation, origin, layers, copper layers, split lines, regions, bending
    /// lines), the board outline and thickness of the board stratum, the layer strata's copper
    /// (regions, vias, tracks), the component types with their instances, the holes, the cutouts,
    /// the keepouts and the variants; and the multiboard design ExportMBADesign writes. Exported through MEF under IDesignImportService, which the
    /// user actions and the MCAD add-ins import.
    /// </summary>
    [Export(typeof(IDesignImportService))]
    class DesignImportService : IDesignImportService
    {
        /// <summary>
        /// Converts lengths given in the file's unit to board coordinates. ToCoord and the board
        /// thickness both depend on it, so only a MEF-composed instance can read designs.
        /// </summary>
        [Import]
        IMeasurementUnitsService measurementUnitsService;

        /// <summary>
        /// Loads the raw object model from the stream; ImportDesign and ImportMBADesign both start
        /// from its result.
        /// </summary>
        [Import]
        IDataSerializationService dataSerializationService;

        public IDesignData ImportDesign(Stream stream, DataImportContext importContext)
        {
            // The `as` cast turns anything that is not an EDMDDataSet into null, so such files get
            // the same message as a file without items.
            var dataSet = dataSerializationService.LoadData(stream) as EDMDDataSet;
            if (dataSet?.Body?.Items == null)
                throw new InformationMessageException("The file holds no IDX design.");

            // Indexes objects by id for every later lookup. Items without an id are left out
            // because dictionary keys cannot be null, and a repeated id keeps the last item
            // written.
            var objects = new Dictionary<string, EDMDObject>();
            foreach (var item in dataSet.Body.Items.Where(x => x.id != null))
                objects[item.id] = item;

            // When no summary exists, Property returns null for every key, so ReadUnit throws on
            // the missing unit before anything else is read.
            var summary = dataSet.Body.Items.OfType<EDMDExternalSource>().FirstOrDefault(x => x.Name == "IDX_DESIGN_SUMMARY");
            var unit = ReadUnit(Property(summary, "IDX_DESIGN_UNITS"));
            var items = dataSet.Body.Items.OfType<EDMDItem>().ToList();

            var componentTypes = new List<BoardComponentType>();
            var variantComponentTypes = new List<BoardComponentType>();
            var holes = new List<BoardHole>();
            var viaHoles = new List<BoardHole>();
            var cutouts = new List<BoardCutout>();
            var keepouts = new Dictionary<string, BoardKeepout>();
            ComplexShape outline = null;
            var thickness = 0;

            // Component types are the parts whose shape is an assembly component: physical ones are placed,
            // the others are the variants' alternates.
            foreach (var part in items.Where(x => x.ItemType == EDMDItemType.single && x.Shape != null))
            {
                // Find yields null for an unknown id or another type, so parts whose shape is not
                // an assembly component are skipped. The Specified flag records whether the
                // optional component type value was present: with it the part is a placed type,
                // without it a variant alternate.
                if (Find<EDMDObject>(objects, part.Shape) is EDMDAssemblyComponent assemblyComponent)
                    (assemblyComponent.AssemblyComponentTypeSpecified ? componentTypes : variantComponentTypes).Add(ReadComponentType(objects, part, assemblyComponent, unit));
            }

            // Instances are the assembly items; each names its part (single item) and that the shape it stands for.
            foreach (var assembly in items.Where(x => x.ItemType == EDMDItemType.assembly && x.ItemInstance != null && x.ItemInstance.Length == 1))
            {
                // The filter guarantees exactly one instance, so index 0 is the only one.
                var instance = assembly.ItemInstance[0];
                // A missing item or shape leaves shape null, which matches no branch below, so
                // that assembly item is ignored.
                var part = instance.Item == null ? null : Find<EDMDItem>(objects, instance.Item);
                var shape = part?.Shape == null ? null : Find<EDMDObject>(objects, part.Shape);

                if (shape is EDMDAssemblyComponent)
                {
                    // The part must be among the placed types read above, matched by the part's
                    // id.
                    var componentType = componentTypes.First(x => x.Id == part.id);
                    // The flags are true only when the property text equals bool.TrueString
                    // ("True") exactly; an absent property gives false.
                    var component = new BoardComponent()
                    {
                        Id = assembly.id,
                        Designator = instance.Name,
                        ComponentType = componentType,
                        IsLocked = Property(instance, "IsLocked") == bool.TrueString,
                        IsFree3DBody = Property(instance, "IsFree3dBody") == bool.TrueString,
                        BoardRegionName = Property(instance, "BoardRegion"),
                    };
                    // With the free-body flag set, all four values must be present, because
                    // parsing a null string throws.
                    if (component.IsFree3DBody)
                    {
                        component.Free3DBody_RotationX = double.Parse(Property(instance, "Free3dBody_RotationX"), CultureInfo.InvariantCulture);
                        component.Free3DBody_RotationY = double.Parse(Property(instance, "Free3dBody_RotationY"), CultureInfo.InvariantCulture);
                        component.Free3DBody_RotationZ = double.Parse(Property(instance, "Free3dBody_RotationZ"), CultureInfo.InvariantCulture);
                        component.Free3DBody_StandoffHeight = int.Parse(Property(instance, "Free3dBody_StandoffHeight"), CultureInfo.InvariantCulture);
                    }
                    // Sets location and rotation, and, for components, top or bottom placement
                    // from the mirroring.
                    ReadTransformation(instance.Transformation, unit, component);
                    // Components are attached to their type, so the type list passed to the design
                    // carries every placed instance.
                    componentType.Components.Add(component);
                }
                else if (shape is EDMDKeepOut keepOut)
                {
                    // The export writes each keepout twice over one shape (component placement and routing).
                    if (!keepouts.ContainsKey(keepOut.ShapeElement[0]))
                    {
                        // "TOP" gives Top and "BOTTOM" gives Bottom; any other text, or no
                        // property, gives Both.
                        var side = Property(instance, "SIDE");
                        // Keyed by the shape element id, so the first instance seen for a shape
                        // decides the placement and later ones are dropped.
                        keepouts[keepOut.ShapeElement[0]] = new BoardKeepout()
                        {
                            Shape = ReadShapeElement(objects, keepOut.ShapeElement[0], unit, out _, out _),
                            Placement = side == "TOP" ? BoardComponentPlacement.Top : side == "BOTTOM" ? BoardComponentPlacement.Bottom : BoardComponentPlacement.Both,
                        };
                    }
                }
                else if (shape is EDMDInterStratumFeature feature && feature.InterStratumFeatureType == EDMDInterStratumFeatureType.Cutout)
                {
                    // Only the feature's first shape element is read as the cutout shape.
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
                    // Diameter, width and height are parsed as integers and used as board
                    // coordinates without unit conversion. HoleType must name an enum member
                    // exactly, and a missing property throws.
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
                        // Index 0 is taken to be the name itself, so the two extra entries are
                        // read from indexes 1 and 2.
                        hole.OriginalDesignator = instance.InstanceName[1].ObjectName;
                        hole.UniqueID = instance.InstanceName[2].ObjectName;
                    }
                    // Holes get location and rotation only; placement applies to components alone.
                    ReadTransformation(instance.Transformation, unit, hole);
                    // Vias come back as vias: the plated holes VIA_n the export adds for them give their order and holes.
                    (IsViaHole(hole.Designator) ? viaHoles : holes).Add(hole);
                }
                else if (shape is EDMDStratum stratum && instance.Name == "BoardOutline")
                {
                    // A single outline curve comes back bare from ReadShapeElement and is wrapped
                    // here, so BoardOutline is always a ComplexShape; one polyline, for example,
                    // becomes a ComplexShape with one entry.
                    var outlineShape = ReadShapeElement(objects, stratum.ShapeElement[0], unit, out _, out _);
                    outline = outlineShape as ComplexShape ?? new ComplexShape() { Shapes = new[] { outlineShape } };
                    // Unlike hole sizes, the thickness is given in the file unit and converted to
                    // coordinates; without the property it stays 0.
                    var thicknessText = Property(instance, "THICKNESS");
                    if (thicknessText != null)
                        thickness = measurementUnitsService.UnitToCoord(unit, double.Parse(thicknessText, CultureInfo.InvariantCulture));
                }
            }

            // Absent layer JSON gives null here, which becomes an empty list in the design below.
            // The other JSON values stay null when absent.
            var layers = ReadJson<BoardLayerDataContract[]>(Property(summary, "BoardLayers"))?.Select(x => x.ToBoardLayer()).ToList();
            // Keepouts become null rather than an empty array when none were found.
            var design = new BoardDesignData(componentTypes, holes, cutouts, false)
            {
                Unit = unit,
                BoardOutline = outline,
                BoardThickness = thickness,
                DesignFileName = Property(summary, "IDX_DESIGN_FILE"),
                BoardLayers = layers ?? new List<BoardLayer>(),
                CopperLayers = ReadJson<BoardCopperLayerDataContract[]>(Property(summary, "BoardCopperLayers"))?.Select(x => x.ToBoardCopperLayer()).ToList(),
                BoardSplitLines = ReadJson<List<SplitLine>>(Property(summary, "BoardSplitLines")),
                BoardRegions = ReadJson<Dictionary<string, BoardRegion>>(Property(summary, "BoardRegions")),
                BoardBendingLines = ReadJson<List<BendingLine>>(Property(summary, "BoardBendingLines")),
                BoardKeepouts = keepouts.Count == 0 ? null : keepouts.Values.ToArray(),
            };
            // Runs after the design object exists because it sets CopperRegions, Tracks and Vias
            // on it. Only stratum objects are passed, in file order.
            ReadCopper(objects, dataSet.Body.Items.OfType<EDMDStratum>(), unit, viaHoles, design);
            // Alternates collected in the first loop become the variants' component type library.
            ReadVariants(items, variantComponentTypes, design);
            var color = Property(summary, "BoardColor");
            // The colour is an unsigned integer written in invariant culture; without it the
            // design keeps its default.
            if (color != null)
                design.BoardColor = uint.Parse(color, CultureInfo.InvariantCulture);
            var translation = Property(summary, "AD_COORDINATE_SYSTEM_TRANSLATION");
            // The translation and origin texts must be in whatever form BoardPoint.Parse accepts;
            // absent values leave the defaults.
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
            // The settings cache is not consulted, so both overloads give the same result for the
            // same stream.
            return ImportDesign(stream, importContext);
        }

        /// <summary>
        /// Reads the multiboard design ExportMBADesign writes: the units of the summary and, per assembly item, the
        /// object of the kind its description names (a nested multiboard, a body or a board) with the properties the
        /// export adds and its instance's placement. The file does not name the design's project.
        /// </summary>
        public IMbaDesignData ImportMBADesign(Stream targetStream, DataImportContext importContext)
        {
            // Same guard as ImportDesign: a non-data-set stream or one without items becomes an
            // information message.
            var dataSet = dataSerializationService.LoadData(targetStream) as EDMDDataSet;
            if (dataSet?.Body?.Items == null)
                throw new InformationMessageException("The file holds no IDX design.");

            var summary = dataSet.Body.Items.OfType<EDMDExternalSource>().FirstOrDefault(x => x.Name == "IDX_DESIGN_SUMMARY");
            // An absent summary or unknown unit throws here as well, before any child is read.
            var design = new MbaDesignData() { Unit = ReadUnit(Property(summary, "IDX_DESIGN_UNITS")) };
            foreach (var item in dataSet.Body.Items.OfType<EDMDItem>().Where(x => x.ItemType == EDMDItemType.assembly))
            {
                // Every assembly item must name an MbaObjectKind in its description. Enum.Parse is
                // case-sensitive and throws on null or unknown names.
                var mbaObject = ReadMbaObject(item, (MbaObjectKind)Enum.Parse(typeof(MbaObjectKind), item.Description));
                mbaObject.Name = item.Name;
                mbaObject.UID = Property(item, "UID");
                mbaObject.PlatformID = Property(item, "PlatformID");
                mbaObject.Designator = Property(item, "Designator");
                // Only the first instance's transformation is used; without one LocalTransform
                // keeps its default.
                var transformation = item.ItemInstance?.FirstOrDefault()?.Transformation;
                if (transformation != null)
                    mbaObject.LocalTransform = MatrixUtils.ConvertToTransformationMatrix(transformation);
                design.Children.Add(mbaObject);
            }
            return design;
        }

        /// <summary>
        /// Builds the subtype for the kind. Mba and Pcb read the same three properties, and Body
        /// reads its model file data instead; any absent property stays null.
        /// </summary>
        static MbaObject ReadMbaObject(EDMDItem item, MbaObjectKind kind)
        {
            switch (kind)
            {
                case MbaObjectKind.Mba:
                    return new MbaPartMba()
                    {
                        Title = Property(item, "Title"),
                        ManagedProjectGuid = Property(item, "ManagedProjectGuid"),
                        ProjectRevisionGuid = Property(item, "ProjectRevisionGuid"),
                    };
                case MbaObjectKind.Body:
                    return new MbaPartBody()
                    {
                        Title = Property(item, "Title"),
                        ModelData = new Board3dBodyModelData()
                        {
                            ModelFileHash = Property(item, "ModelFileHash"),
                            ModelDisplayName = Property(item, "ModelDisplayName"),
                            ModelFileExtension = Property(item, "ModelFileExtension"),
                            ModelIdOnServer = Property(item, "ModelIdOnServer"),
                        },
                    };
                case MbaObjectKind.Pcb:
                    return new MbaPartPcb()
                    {
                        Title = Property(item, "Title"),
                        ManagedProjectGuid = Property(item, "ManagedProjectGuid"),
                        ProjectRevisionGuid = Property(item, "ProjectRevisionGuid"),
                    };
                default:
                    // Enum.Parse also accepts numeric text, so a number that names no member ends
                    // up here as well.
                    throw new InformationMessageException("The multiboard design holds an object of a kind the export does not write: " + kind);
            }
        }

        /// <summary>
        /// Returns null both when the id is unknown and when the object is of another type; callers
        /// that need the object check for null or cast.
        /// </summary>
        static T Find<T>(Dictionary<string, EDMDObject> objects, string id) where T : EDMDObject
        {
            objects.TryGetValue(id, out var result);
            return result as T;
        }

        /// <summary>
        /// Matches a simple property by the ObjectName of its first key, not by its id, and returns
        /// the first match. A null object, no properties or no match all give null.
        /// </summary>
        static string Property(EDMDExtensibleObject obj, string name)
        {
            var property = obj?.UserProperty?.OfType<EDMDUserSimpleProperty>()
                .FirstOrDefault(x => x.Key != null && x.Key.Length > 0 && x.Key[0].ObjectName == name);
            return property?.Value;
        }

        /// <summary>
        /// Missing or unrecognised units throw a plain Exception rather than the
        /// InformationMessageException used for empty files.
        /// </summary>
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

        /// <summary>
        /// An absent length reads as 0; a curve set without a lower bound, for instance, gives a
        /// standoff height of 0.
        /// </summary>
        int ToCoord(BoardUnitType unit, EDMDLengthProperty length)
        {
            return length == null ? 0 : measurementUnitsService.UnitToCoord(unit, length.Value);
        }

        /// <summary>Shape element → curve set (bounds) → its curves; one curve comes back as is, more as a ComplexShape.</summary>
        GeometricShape ReadShapeElement(Dictionary<string, EDMDObject> objects, string shapeElementId, BoardUnitType unit, out int lowerBound, out int upperBound)
        {
            // Resolves two ids in turn, the shape element and then its DefiningShape. If either is
            // missing or of the wrong type, it throws with the element id.
            var shapeElement = Find<EDMDShapeElement>(objects, shapeElementId);
            var curveSet = shapeElement == null ? null : Find<EDMDCurveSet2d>(objects, shapeElement.DefiningShape);
            if (curveSet == null)
                throw new Exception("Unable to obtain the shape curveset of " + shapeElementId);
            // The bounds are returned converted; ReadComponentType uses the lower as standoff
            // height and the upper as height, while other callers discard them.
            lowerBound = ToCoord(unit, curveSet.LowerBound);
            upperBound = ToCoord(unit, curveSet.UpperBound);
            // A curve set with no curve ids gives an empty array, which becomes an empty
            // ComplexShape since only a length of exactly one returns a bare curve.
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
                    // The export closes a last polyline by naming its first point again.
                    var pointIds = polyline.Point.Length > 1 && polyline.Point.Last() == polyline.Point[0] ? polyline.Point.Take(polyline.Point.Length - 1) : polyline.Point;
                    foreach (var point in pointIds.Select(id => Find<EDMDCartesianPoint>(objects, id)))
                    {
                        // Only a repeat of the immediately previous point is dropped; (0,0),
                        // (0,0), (10,0) gives two points, but a point that recurs later is kept.
                        var boardPoint = new BoardPoint(ToCoord(unit, point.X), ToCoord(unit, point.Y));
                        // The export joins a polyline to the next shape's start; a repeated point adds no segment.
                        if (points.Count == 0 || boardPoint != points.Last())
                            points.Add(boardPoint);
                    }
                    return new PolylineShape() { Points = points.ToArray() };
                case EDMDCircleCenter circle:
                    // Circles, unlike the curves below, go through unit conversion for both centre
                    // and diameter.
                    var center = Find<EDMDCartesianPoint>(objects, circle.Center);
                    return new CircleShape() { Center = new BoardPoint(ToCoord(unit, center.X), ToCoord(unit, center.Y)), Diameter = ToCoord(unit, circle.Diameter) };
                case EDMDArc arc:
                    // The export keeps arcs, parabolas, B-splines and ellipses in board coordinates, in properties named by id.
                    return new ArcShape()
                    {
                        Center = PointById(arc, "Center"),
                        Radius = int.Parse(ValueById(arc, "Radius"), CultureInfo.InvariantCulture),
                        StartAngle = double.Parse(ValueById(arc, "StartAngle"), CultureInfo.InvariantCulture),
                        EndAngle = double.Parse(ValueById(arc, "EndAngle"), CultureInfo.InvariantCulture),
                        Clockwise = ValueById(arc, "Clockwise") == "1",
                    };
                case EDMDParabola parabola:
                    return new ParabolaShape()
                    {
                        Apex = PointById(parabola, "Apex"),
                        Focus = PointById(parabola, "Focus"),
                        StartPoint = PointById(parabola, "StartPoint"),
                        EndPoint = PointById(parabola, "EndPoint"),
                    };
                case EDMDBSplineCurve spline:
                    // Lists are '|'-separated, a point's or handle's values ';'-separated; no handles are written as "".
                    string[] List(string id) => (ValueById(spline, id) ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    // Each point or handle text is split on ';' and parsed invariantly;
                    // "100;200;0.5;1;1" gives a handle at (100,200) with angle 0.5 and both
                    // magnitudes 1. Coordinates are cast to int, which truncates toward zero.
                    double[] Numbers(string text) => text.Split(';').Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray();
                    var handles = List("Handles").Select(Numbers).Select(x => new BSplineShapeHandle()
                    {
                        Position = new BoardPoint((int)x[0], (int)x[1]),
                        TangentAngle = x[2],
                        TangentMagnitude1 = x[3],
                        TangentMagnitude2 = x[4],
                    }).ToArray();
                    // Order and the flags are read from properties matched by id; a Closed value
                    // other than "1" means open, and an empty handle list is stored as null.
                    return new BSplineShape()
                    {
                        Order = int.Parse(ValueById(spline, "Order"), CultureInfo.InvariantCulture),
                        Closed = ValueById(spline, "Closed") == "1",
                        StartPoint = PointById(spline, "StartPoint"),
                        EndPoint = PointById(spline, "EndPoint"),
                        Knots = List("Knots").Select(x => double.Parse(x, CultureInfo.InvariantCulture)).ToArray(),
                        ControlPoints = List("ContolPoints").Select(Numbers).Select(x => new BoardPoint((int)x[0], (int)x[1])).ToArray(),
                        Handles = handles.Length == 0 ? null : handles,
                    };
                // This guarded case must stay ahead of the plain ellipse case, which would
                // otherwise catch every ellipse; any flag value other than "1" reads as a full
                // ellipse.
                case EDMDEllipse ellipse when ValueById(ellipse, "IsEllipticalArc") == "1":
                    return new EllipticalArcShape()
                    {
                        Center = PointById(ellipse, "Center"),
                        MajorAxisPoint = PointById(ellipse, "MajorAxisPoint"),
                        MinorAxisPoint = PointById(ellipse, "MinorAxisPoint"),
                        StartPoint = PointById(ellipse, "ArcStartPoint"),
                        EndPoint = PointById(ellipse, "ArcEndPoint"),
                        Clockwise = ValueById(ellipse, "Clockwise") == "1",
                    };
                case EDMDEllipse ellipse:
                    return new EllipseShape()
                    {
                        Center = PointById(ellipse, "Center"),
                        MajorAxisPoint = PointById(ellipse, "MajorAxisPoint"),
                        MinorAxisPoint = PointById(ellipse, "MinorAxisPoint"),
                    };
                default:
                    // An unknown id also ends here: curve is null and the message shows an empty
                    // type name.
                    throw new Exception("Shape geometry " + curveId + " is " + curve?.GetType().Name + ", which the export does not write");
            }
        }

        /// <summary>
        /// Unlike Property, matches on the property's id; First throws when no property has that
        /// id.
        /// </summary>
        static string ValueById(EDMDObject curve, string id)
        {
            return curve.UserProperty.OfType<EDMDUserSimpleProperty>().First(x => x.id == id).Value;
        }

        /// <summary>
        /// Reads two properties formed by appending X and Y to the name, e.g. "Center" reads
        /// "CenterX" and "CenterY", as integer board coordinates with no unit conversion.
        /// </summary>
        static BoardPoint PointById(EDMDObject curve, string name)
        {
            return new BoardPoint(int.Parse(ValueById(curve, name + "X"), CultureInfo.InvariantCulture), int.Parse(ValueById(curve, name + "Y"), CultureInfo.InvariantCulture));
        }

        /// <summary>The summary's JSON values, written by the export's DataContractJsonSerializer; empty or absent: null.</summary>
        static T ReadJson<T>(string json) where T : class
        {
            if (string.IsNullOrEmpty(json))
                return null;
            // The JSON is turned into UTF-8 bytes. The export's shape types are passed as known
            // types so that polymorphic shape members in regions or lines can be deserialised.
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                return (T)new DataContractJsonSerializer(typeof(T), DesignExportService.ShapeTypes).ReadObject(stream);
        }

        static bool IsViaHole(string designator)
        {
            // Only "VIA_" followed by plain digits qualifies: "VIA_12" does, while "VIA_",
            // "VIA_-1" and "VIA_1A" do not, because NumberStyles.None rejects signs and spaces.
            return designator != null && designator.StartsWith("VIA_") && int.TryParse(designator.Substring(4), NumberStyles.None, CultureInfo.InvariantCulture, out _);
        }

        /// <summary>A component type part: its body (curve set bounds: standoff and height) and the properties the export adds.</summary>
        BoardComponentType ReadComponentType(Dictionary<string, EDMDObject> objects, EDMDItem part, EDMDAssemblyComponent assemblyComponent, BoardUnitType unit)
        {
            // The body is the component's first shape element; the curve set's lower and upper
            // bounds give standoff and height.
            var body = ReadShapeElement(objects, assemblyComponent.ShapeElement[0], unit, out var lower, out var upper);
            return new BoardComponentType()
            {
                Id = part.id,
                CompanyComponentId = Property(part, "CompanyComponentId"),
                Properties = ReadJson<TupleDataContract<string, string>[]>(Property(part, "Properties"))?.Select(x => x.ToTuple()).ToArray(),
                BodyShape = new ComponentBodyShape()
                {
                    Shape = body,
                    StandoffHeight = lower,
                    Height = upper,
                    ModelData = ReadJson<Board3dBodyModelDataContract>(Property(part, "ComponentBodyModelData"))?.ToBoard3dBodyModelData(),
                },
            };
        }

        /// <summary>
        /// The layer strata's shape elements, named by the export: "[PAD_]LAYER_SHAPE_n[__CUTOUT]" copper region
        /// outlines and holes (a region is a run of outlines and the holes after them), "LAYER_VIA_n" a via's copper
        /// and "LAYER_VIA_n_HOLE__CUTOUT" its hole on its start and end layers, "TRACE_n" a track; the outline a
        /// dielectric or empty plane layer takes is no copper. The strata are written bottom up.
        /// </summary>
        void ReadCopper(Dictionary<string, EDMDObject> objects, IEnumerable<EDMDStratum> strata, BoardUnitType unit, List<BoardHole> viaHoles, BoardDesignData design)
        {
            var regions = new List<BoardCopperRegion>();
            var tracks = new List<BoardTrack>();
            // Sorted by the number after "VIA_", so VIA_2 precedes VIA_10. Each starts with the
            // hole's location and diameter; copper and layers are filled in as the strata are
            // walked. The parse cannot fail because IsViaHole already checked the digits.
            var vias = viaHoles.OrderBy(x => int.Parse(x.Designator.Substring(4), CultureInfo.InvariantCulture))
                .Select(x => new BoardVia() { Location = x.Location, HoleDiameter = x.Diameter }).ToList();
            // Reversing the bottom-up file order means the first stratum holding a via hole
            // becomes its start layer and the later one its end layer.
            foreach (var stratum in strata.Reverse())
            {
                // This state resets per stratum, so a copper region never spans strata and a via
                // hole pairs only with copper read earlier on the same stratum.
                BoardCopperRegion region = null;
                string viaName = null;
                int viaCopper = 0;
                foreach (var shapeElementId in stratum.ShapeElement ?? new string[0])
                {
                    // Strips the suffix, so "TRACE_3_SHAPE_ELEMENT" is matched as "TRACE_3".
                    var name = shapeElementId.Substring(0, shapeElementId.Length - "_SHAPE_ELEMENT".Length);
                    // A local function, so geometry is read only for elements a branch accepts;
                    // outlines matching no pattern are never parsed.
                    GeometricShape Shape() => ReadShapeElement(objects, shapeElementId, unit, out _, out _);
                    // Group 1 marks a pad and group 2 a hole, so "PAD_LAYER_SHAPE_4__CUTOUT" is a
                    // hole in a pad region.
                    var regionMatch = Regex.Match(name, "^(PAD_)?.*_SHAPE_[0-9]+(__CUTOUT)?$");
                    // Group 1 marks the hole: "LAYER_VIA_2" is the via copper and
                    // "LAYER_VIA_2_HOLE__CUTOUT" its hole.
                    var viaMatch = Regex.Match(name, "^.*_VIA_[0-9]+(_HOLE__CUTOUT)?$");
                    if (Regex.IsMatch(name, "^TRACE_[0-9]+$"))
                    {
                        // The trace's polyline is found by the stripped name; its thickness gives
                        // the width and its name the net.
                        var trace = Find<EDMDPolyLine>(objects, name);
                        tracks.Add(new BoardTrack() { Points = ((PolylineShape)Shape()).Points, Width = ToCoord(unit, trace.Thickness), NetName = trace.Name, LayerName = stratum.Name });
                    }
                    else if (viaMatch.Success && !viaMatch.Groups[1].Success)
                    {
                        // The copper diameter is kept so that the hole element that follows can be
                        // paired with it.
                        viaName = name;
                        viaCopper = ((CircleShape)Shape()).Diameter;
                    }
                    else if (viaMatch.Success && name == viaName + "_HOLE__CUTOUT")
                    {
                        // A via is written on its start layer, then on its end layer (twice on one layer when they are the same).
                        var circle = (CircleShape)Shape();
                        // Matches on X, Y and hole diameter only; the Z coordinate plays no part.
                        bool Same(BoardVia x) => x.Location.X == circle.Center.X && x.Location.Y == circle.Center.Y && x.HoleDiameter == circle.Diameter;
                        // A via that has a start layer, no end and the same copper takes this as
                        // its end layer; otherwise the first unstarted via takes it as its start.
                        // For a via written on one layer twice, start and end get the same name.
                        var via = vias.FirstOrDefault(x => Same(x) && x.CopperDiameter == viaCopper && x.StartLayerName != null && x.EndLayerName == null)
                            ?? vias.FirstOrDefault(x => Same(x) && x.StartLayerName == null);
                        // A hole with no matching via hole still yields a via, built from the
                        // circle.
                        if (via == null)
                            vias.Add(via = new BoardVia() { Location = circle.Center, HoleDiameter = circle.Diameter });
                        via.CopperDiameter = viaCopper;
                        if (via.StartLayerName == null)
                            via.StartLayerName = stratum.Name;
                        else
                            via.EndLayerName = stratum.Name;
                    }
                    else if (regionMatch.Success)
                    {
                        var isPad = regionMatch.Groups[1].Success;
                        var isHole = regionMatch.Groups[2].Success;
                        // A new region starts when none exists yet on this stratum, when an
                        // outline follows holes, or when the pad flag changes. For example,
                        // outline, outline, hole, outline gives one region with two outlines and a
                        // hole, then a second region with one outline.
                        if (region == null || (!isHole && region.HoleShapes.Count > 0) || isPad != (region.RegionType == BoardCopperRegionType.Pad))
                        {
                            region = new BoardCopperRegion(stratum.Name) { RegionType = isPad ? BoardCopperRegionType.Pad : BoardCopperRegionType.Region };
                            regions.Add(region);
                        }
                        (isHole ? region.HoleShapes : region.OutlineShapes).Add(Shape());
                    }
                }
            }
            // Empty results are stored as null rather than as empty collections.
            design.CopperRegions = regions.Count == 0 ? null : regions;
            design.Tracks = tracks.Count == 0 ? null : tracks.ToArray();
            design.Vias = vias.Count == 0 ? null : vias.ToArray();
        }

        /// <summary>
        /// The variants: the alternate component types, and per variant an item "_PROJECT_VARIANT_name" whose
        /// instances hold the component variations in ComponentVariation's string form.
        /// </summary>
        static void ReadVariants(List<EDMDItem> items, List<BoardComponentType> variantComponentTypes, BoardDesignData design)
        {
            const string prefix = "_PROJECT_VARIANT_";
            // Single items whose id begins with the prefix become variants named by the rest, so
            // "_PROJECT_VARIANT_A" gives variant "A".
            var variants = items.Where(x => x.ItemType == EDMDItemType.single && x.id.StartsWith(prefix)).Select(x => new BoardVariant()
            {
                Name = x.id.Substring(prefix.Length),
                Description = x.Description,
                Variations = (x.ItemInstance ?? new EDMDItemInstance[0]).Select(i => ComponentVariation.LoadFromString(i.Description)).ToList(),
            }).ToList();
            // Variants stay unset only when there are neither variant items nor alternate types.
            if (variants.Count > 0 || variantComponentTypes.Count > 0)
                design.Variants = new BoardVariants() { ComponentTypeVariantLibrary = variantComponentTypes, Variants = variants };
        }

        /// <summary>Inverse of the export's transformation: rotation from the matrix, bottom side where it is mirrored.</summary>
        void ReadTransformation(EDMDTransformation transformation, BoardUnitType unit, BoardObject boardObject)
        {
            // Without a transformation, location, rotation and placement keep their existing
            // values.
            if (transformation == null)
                return;
            boardObject.Location = new BoardPoint(ToCoord(unit, transformation.tx), ToCoord(unit, transformation.ty), ToCoord(unit, transformation.tz));
            // The angle is atan2(-xy, xx) in degrees, passed through ToPositiveAngle; xx = 0, xy =
            // -1 gives atan2(1, 0), i.e. 90.
            boardObject.Rotation = MathUtilities.ToPositiveAngle(MathUtilities.RadiansToDegrees(Math.Atan2(-transformation.xy, transformation.xx)));
            // Detects mirroring by exact comparison: with xx nonzero, identity (xx = yy = 1) is
            // top and xx = 1, yy = -1 is bottom. At xx = 0 the off-diagonals decide: an unmirrored
            // 90° turn has xy = -1, yx = 1 and stays top.
            var bottom = transformation.xx != 0 ? transformation.xx == -transformation.yy : transformation.xy == transformation.yx;
            // Only components get placement; holes and cutouts receive location and rotation
            // alone.
            if (boardObject is BoardComponent component)
                component.Placement = bottom ? BoardComponentPlacement.Bottom : BoardComponentPlacement.Top;
        }
    }
}
