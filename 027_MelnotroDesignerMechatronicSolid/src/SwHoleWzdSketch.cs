/*
 * Keeps the placement points of a hole wizard sketch in step with a set of board holes: it writes,
 * appends, deletes, moves and reads back sketch points, and draws a slot centerline. Each public
 * method that changes the sketch runs its body through SwSketchFactory.ExecuteSketchAction,
 * passing the sketch and the document. Board coordinates become sketch coordinates through PcbToSw
 * and the x,y part of the inverted ModelToSketchTransform array. They come back through the
 * non-inverted array and SwToPcb. Each point ID returned on insert is stored on its BoardHole as
 * MultiHoleSketchId, and the remove and move calls find points by those IDs.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Math;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    /// <summary>
    /// Static helpers only; no state is kept between calls, so every method reads the sketch, its
    /// points and its transform afresh.
    /// </summary>
    class SwHoleWzdSketch
    {
        /// <summary>
        /// Relation-type and entity-type codes compared with the integers returned by
        /// SketchRelation.GetRelationType, GetEntitiesType and Sketch.GetReferenceEntity.
        /// </summary>
        private const int OnPlaneRelationType = 9;
        private const int PlaneRelationEntityType = 10;
        private const int ReferencePlaneEntityType = 4;

        /// <summary>
        /// Replaces every existing point in the sketch with one new point per hole, so after the
        /// call the sketch holds exactly the given locations, except where CreatePoint fails and
        /// the hole gets -1.
        /// </summary>
        public static void CreateSketch(IEnumerable<BoardHole> boardHoles, ModelDoc2 modelDoc, Sketch sketch)
        {
            SwSketchFactory.ExecuteSketchAction(()=>
            {
                // Clearing first keeps stale selections from being removed by EditDelete along
                // with the old points.
                modelDoc.ClearSelection2(true);
                foreach (SketchPoint point in sketch.GetSketchPoints2())
                {
                    point.Select(true);
                }
                modelDoc.EditDelete();
                modelDoc.ClearSelection2(true);

                var sketchManager = modelDoc.SketchManager;
                // TransformToSketch applies this inverted array to board coordinates; the
                // non-inverted one is used in the opposite direction when reading points back.
                var sketchTransform = (MathTransform)sketch.ModelToSketchTransform.Inverse();
                var sketchTransformData = (double[])sketchTransform.ArrayData;

                foreach (var hole in boardHoles)
                {
                    // Points go in at z = 0; AppendHoleLocations instead reuses the depth of an
                    // existing point.
                    hole.MultiHoleSketchId = InsertHoleLocation(hole.Location, sketchManager, sketchTransformData, 0);
                }

            }, sketch, modelDoc);
        }

        /// <summary>
        /// Same as CreateSketch, but first draws a centerline through the first hole using its size
        /// and rotation; First throws if boardHoles is empty, before any point is added.
        /// </summary>
        public static void CreateSlotSketch(IEnumerable<BoardHole> boardHoles, ModelDoc2 modelDoc, Sketch sketch)
        {
            SwSketchFactory.ExecuteSketchAction(() =>
            {
                modelDoc.ClearSelection2(true);
                foreach (SketchPoint point in sketch.GetSketchPoints2())
                {
                    point.Select(true);
                }
                modelDoc.EditDelete();
                modelDoc.ClearSelection2(true);

                var sketchManager = modelDoc.SketchManager;
                var sketchTransform = (MathTransform)sketch.ModelToSketchTransform.Inverse();
                var sketchTransformData = (double[])sketchTransform.ArrayData;
                InsertSlotCenterLine(boardHoles.First(), sketchManager, sketchTransformData);
                foreach (var hole in boardHoles)
                {
                    hole.MultiHoleSketchId = InsertHoleLocation(hole.Location, sketchManager, sketchTransformData, 0);
                }

            }, sketch, modelDoc);
        }

        /// <summary>
        /// Adds points without deleting existing ones, keeping the new points on the plane the
        /// existing points are tied to.
        /// </summary>
        public static void AppendHoleLocations(IEnumerable<BoardHole> boardHoles, ModelDoc2 modelDoc, Sketch sketch)
        {
            SwSketchFactory.ExecuteSketchAction(() =>
            {
                var sketchManager = modelDoc.SketchManager;

                var selectionManager = (SelectionMgr)modelDoc.SelectionManager;
                modelDoc.ClearSelection2(true);
                // Taking z from the first existing point keeps the new points at the same depth;
                // an empty sketch gives 0.
                double planeZcoord = GetSketchPointZcood(sketch);
                Entity sketchPlane = Get3dSketchBasePlane(sketch);
                var sketchTransform = (MathTransform)sketch.ModelToSketchTransform.Inverse();
                var sketchTransformData = (double[])sketchTransform.ArrayData;

                foreach (var hole in boardHoles)
                {
                    // InsertHoleLocation leaves the new point selected, so after the plane is
                    // appended the selection should hold exactly the point and the plane.
                    hole.MultiHoleSketchId = InsertHoleLocation(hole.Location, sketchManager, sketchTransformData, planeZcoord);
                    if (sketchPlane != null)
                    {
                        sketchPlane.Select(true);
                        // A count other than 2, for example 1 when CreatePoint failed and nothing
                        // was selected, skips the constraint so it is never applied to the wrong
                        // entities.
                        if (selectionManager.GetSelectedObjectCount() == 2)
                        {
                            modelDoc.SketchAddConstraints("sgCOINCIDENT");
                        }
                        modelDoc.ClearSelection2(true);
                    }
                }
            }, sketch, modelDoc);
        }


        /// <summary>
        /// Reads Z from the first point only; the points are assumed to share one depth.
        /// </summary>
        private static double GetSketchPointZcood(Sketch sketch)
        {
            var points = (object[])sketch.GetSketchPoints2();
            if (points == null || points.Length == 0)
            {
                return 0;
            }
            else
            {
                return ((SketchPoint)points[0]).Z;
            }
        }

        /// <summary>
        /// Returns the sketch's reference entity as an Entity, or null when the sketch reports none
        /// or the object is not an Entity.
        /// </summary>
        private static Entity GetSketchReferencePlane(Sketch sketch)
        {
            int storeAs = ReferencePlaneEntityType;
            // Солид сам верефицирует ввод параметра storeAs поэтому обязательно должен быть именно такой вход.
            // https://help.solidworks.com/2022/English/api/sldworksapi/SolidWorks.Interop.sldworks~SolidWorks.Interop.sldworks.ISketch~GetReferenceEntity.html
            dynamic sketchlink = sketch.GetReferenceEntity(ref storeAs);

            if (sketchlink == null)
            {
                return null;
            }
            else
            {
                return sketchlink as Entity;
            }
        }

        /// <summary>
        /// Finds the plane through the first sketch point: in its relations, the first one of
        /// OnPlaneRelationType that has an entity of PlaneRelationEntityType yields that entity.
        /// Any missing step returns null.
        /// </summary>
        private static Entity Get3dSketchBasePlane(Sketch sketch)
        {
            object[] points = sketch.GetSketchPoints2();
            if (points == null || points.Length == 0)
            {
                return null;
            }

            SketchPoint point = (SketchPoint)points[0];
            object[] relations = point.GetRelations();
            if (relations == null || relations.Length == 0)
            {
                return null;
            }

            foreach (SketchRelation relation in relations)
            {
                if (relation.GetRelationType() != OnPlaneRelationType)
                {
                    continue;
                }

                int entityCount = relation.GetEntitiesCount();
                int[] relaitonEntityTypes = relation.GetEntitiesType();
                object[] relationEntities = relation.GetDefinitionEntities2();

                // Entity types and definition entities are parallel arrays, so the same index i
                // picks the matching entity.
                for (int i = 0; i < entityCount; i++)
                {
                    if (relaitonEntityTypes[i] == PlaneRelationEntityType)
                    {
                        return relationEntities[i] as Entity;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// IDs that match no point are ignored; points are selected with append and then deleted in
        /// one EditDelete.
        /// </summary>
        public static void RemoveHoleLocations(HashSet<int> sketchPointsIds, ModelDoc2 modelDoc, Sketch sketch)
        {
            SwSketchFactory.ExecuteSketchAction(() =>
            {
                var sketchManager = modelDoc.SketchManager;
                modelDoc.ClearSelection2(true);

                foreach (SketchPoint point in sketch.GetSketchPoints2())
                {
                    int pointId = point.IGetID();
                    if (sketchPointsIds.Contains(pointId))
                    {
                        point.Select(true);
                    }
                }
                modelDoc.EditDelete();
                modelDoc.ClearSelection2(true);

            }, sketch, modelDoc);
        }

        /// <summary>
        /// For each point whose ID is a key in the map, sets its sketch X and Y to the converted
        /// board location; points with other IDs are left untouched.
        /// </summary>
        public static void MoveHoleLocations(Dictionary<int, BoardPoint> newHoleLocations, ModelDoc2 modelDoc, Sketch sketch)
        {
            SwSketchFactory.ExecuteSketchAction(() =>
           {
               var sketchTransform = (MathTransform)sketch.ModelToSketchTransform.Inverse();
               var sketchTransformData = (double[])sketchTransform.ArrayData;
               foreach (SketchPoint point in sketch.GetSketchPoints2())
               {
                   int pointId = point.IGetID();
                   if (newHoleLocations.ContainsKey(pointId))
                   {
                       double x;
                       double y;
                       TransformToSketch(newHoleLocations[pointId], sketchTransformData, out x, out y);
                       // A point held on a plane keeps its relations. Otherwise every relation in
                       // the sketch is deleted, not only those on this point, before the
                       // coordinates are written.
                       if (point.GetRelationsCount() > 0)
                       {
                           object[] pointrelations = point.GetRelations();
                           var isOnPlaneRelation = IsSketchPointOnPlaneRelation(pointrelations);
                           if (!isOnPlaneRelation)
                           {
                               sketch.RelationManager.DeleteAllRelations();
                           }
                       }
                       point.X = x;
                       point.Y = y;
                   }
               }
           }, sketch, modelDoc);
        }

        /// <summary>
        /// True only for a relation of OnPlaneRelationType with exactly two entities, one of which
        /// is of PlaneRelationEntityType; the count check guards the two array reads.
        /// </summary>
        private static bool IsSketchPointOnPlaneRelation(object[] sketchPointRelations)
        {
            foreach (SketchRelation relation in sketchPointRelations)
            {
                if (relation.GetRelationType() != OnPlaneRelationType)
                {
                    continue;
                }

                if (relation.GetEntitiesCount() != 2)
                {
                    continue;
                }

                int[] relaitonEntityTypes = relation.GetEntitiesType();
                if (relaitonEntityTypes[0] == PlaneRelationEntityType || relaitonEntityTypes[1] == PlaneRelationEntityType)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the points stored in the wizard feature definition, not in the sketch, and returns
        /// board locations keyed by point ID. Only points whose Type and Status both equal 1 are
        /// kept. Dictionary.Add throws if two kept points share an ID.
        /// </summary>
        public static Dictionary<int, BoardPoint> GetHoleLocations(Sketch sketch, WizardHoleFeatureData2 definition)
        {
            Dictionary<int, BoardPoint> holes = new Dictionary<int, BoardPoint>();

            var sketchtransform = (double[])sketch.ModelToSketchTransform.ArrayData;
            var points = (object[])definition.GetSketchPoints();
            if (points != null)
            {
                foreach (SketchPoint point in points)
                {
                    if (1 == point.Type && 1 == point.Status)
                    {
                        int pointId = point.IGetID();
                        var transformedloc = TransformToBoard(sketchtransform, point.X, point.Y);
                        holes.Add(pointId, transformedloc);
                    }
                }
            }
            return holes;
        }

        /// <summary>
        /// Returns the Angle of the first segment when it is a line, and 0.0 for a null or empty
        /// list or any other segment kind, so a line at angle 0 looks the same as no line.
        /// </summary>
        public static double GetSlotDirection(Sketch sketch)
        {
            var segments = (object[])sketch.GetSketchSegments();
            if (segments == null)
            {
                return 0.0;
            }
            else if (segments.Length == 0)
            {
                return 0.0;
            }

            SketchSegment sketchSeg = (SketchSegment)segments[0];
            // The cast to ISketchSegment makes this call the interface's GetType, which returns
            // the segment kind, instead of System.Object.GetType.
            if ((swSketchSegments_e)((ISketchSegment)sketchSeg).GetType() != swSketchSegments_e.swSketchLINE)
            {
                return 0.0;
            }
            var line = sketchSeg as ISketchLine;
            if (line == null)
            {
                return 0.0;
            }
            return line.Angle;
        }


        /// <summary>
        /// Moves each listed point along with its component. Sketch x,y go to world through the
        /// plain array, then into the old component's local frame, then back to world with the new
        /// transform, then through the inverted array. Each point is selected by coordinates and
        /// moved with MoveOrCopy without copying or keeping relations.
        /// </summary>
        public static void UpdateHolePosition(Sketch sketch, ModelDoc2 modelDoc, HashSet<int> holeIds, SwComponent2DTransform oldComponentTransform, SwComponent2DTransform newComponentTransform)
        {
            SwSketchFactory.ExecuteSketchAction(() =>
            {
                ModelDocExtension modelDocExtension = modelDoc.Extension;
                var sketchtransform = (double[])sketch.ModelToSketchTransform.ArrayData;
                var sketchTransform = (MathTransform)sketch.ModelToSketchTransform.Inverse();
                var sketchTransformData = (double[])sketchTransform.ArrayData;
                var points = sketch.GetSketchPoints2();

                foreach (SketchPoint point in points)
                {
                    int pointId = point.IGetID();
                    if (holeIds.Contains(pointId))
                    {
                        var worldCoordOld = Transform2D(sketchtransform, point.X, point.Y);
                        var localCoordOld = oldComponentTransform.WorldToLocal(worldCoordOld);
                        var localCoordNew = newComponentTransform.LocalToWorld(localCoordOld);
                        var worldCoordNew = Transform2D(sketchTransformData, localCoordNew[0], localCoordNew[1]);
                        // An empty name makes SelectByID2 pick the sketch point at the given
                        // coordinates, with append set to true.
                        modelDocExtension.SelectByID2("", "SKETCHPOINT", worldCoordOld[0], worldCoordOld[1], 0d, true, 0, null, 0);
                        var res = modelDoc.Extension.MoveOrCopy(false, 1, false, point.X, point.Y, 0, worldCoordNew[0], worldCoordNew[1], 0);
                        //I could't find api method to reselect center point of a sketch poiunt but selection works if we deselect all selected stuff every time              
                        modelDoc.ClearSelection2(true);
                    }
                }
            }, sketch, modelDoc);
        }

        /// <summary>
        /// Uses the layout of the MathTransform ArrayData array: elements 0–8 form the rotation
        /// matrix and 9–11 the translation, and only the x,y parts are used. Example: identity
        /// rotation and translation (0.01, 0.02) map (0.005, 0) to (0.015, 0.02).
        /// </summary>
        private static double[] Transform2D(double[] transformData, double x, double y)
        {
            var transformedX = x * transformData[0] + y * transformData[3] + transformData[9];
            var transformedY = x * transformData[1] + y * transformData[4] + transformData[10];
            return new double[] { transformedX, transformedY };
        }

        /// <summary>
        /// Same as Transform2D without the translation, so it suits direction vectors rather than
        /// positions.
        /// </summary>
        private static double[] TransformDirection2D(double[] transformData, double x, double y)
        {
            var transformedX = x * transformData[0] + y * transformData[3];
            var transformedY = x * transformData[1] + y * transformData[4];
            return new double[] { transformedX, transformedY };
        }

        /// <summary>
        /// Transform2D followed by SwToPcb on both axes, with the board point's third value set to
        /// 0.
        /// </summary>
        private static BoardPoint TransformToBoard(double[] transformData, double x, double y)
        {
            var transformedX = x * transformData[0] + y * transformData[3] + transformData[9];
            var transformedY = x * transformData[1] + y * transformData[4] + transformData[10];
            return new BoardPoint(SwUnitConverter.SwToPcb(transformedX), SwUnitConverter.SwToPcb(transformedY), 0);
        }

        /// <summary>
        /// Converts to SolidWorks units first, then applies the array, so the matrix always works
        /// in model units.
        /// </summary>
        private static void TransformToSketch(BoardPoint point, double[] inverseTransformData, out double x, out double y)
        {
            var sldx = SwUnitConverter.PcbToSw(point.X);
            var sldy = SwUnitConverter.PcbToSw(point.Y);
            x = sldx * inverseTransformData[0] + sldy * inverseTransformData[3] + inverseTransformData[9];
            y = sldx * inverseTransformData[1] + sldy * inverseTransformData[4] + inverseTransformData[10];
        }

        /// <summary>
        /// Returns the new point's ID, or -1 when CreatePoint returns null. On success the point is
        /// left selected with append, which AppendHoleLocations relies on.
        /// </summary>
        private static int InsertHoleLocation(BoardPoint holeLocation, SketchManager sketchManager, double[] inverseTransformData, double zcoord)
        {
            TransformToSketch(holeLocation, inverseTransformData, out double x, out double y);
            var skpoint = sketchManager.CreatePoint(x, y, zcoord);
            if (skpoint == null)
            {
                return -1;
            }
            skpoint.Select(true);
            return skpoint.IGetID();
        }

        private static void InsertSlotCenterLine(BoardHole hole, SketchManager sketchManager, double[] inverseTransformData)
        {
            TransformToSketch(hole.Location, inverseTransformData, out double x, out double y);
            var holeSizeX = hole.Size.X;
            var holeSizeY = hole.Size.Y;
            // Slot location
            // ✶----✶
            // |    |
            // |    |
            // |    |
            // ✶----✶
            var length = SwUnitConverter.PcbToSw(holeSizeX + holeSizeY) / 2;
            var angle = MathUtilities.DegreesToRadians(hole.Rotation);
            var lineHalfVectorX = length * Cos(angle);
            var lineHalfVectorY = length * Sin(angle);
            var startPtX = x - lineHalfVectorX;
            var endPtX = x + lineHalfVectorX;
            var startPtY = y - lineHalfVectorY;
            var endPtY = y + lineHalfVectorY;
            // Both ends are drawn at z = 0, whatever the depth of the sketch points.
            sketchManager.CreateCenterLine(startPtX, startPtY, 0, endPtX, endPtY, 0);
        }
    }
}
