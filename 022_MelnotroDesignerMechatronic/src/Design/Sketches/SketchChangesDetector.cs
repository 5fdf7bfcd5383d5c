/*
 * Compares an old and a new sketch outline and returns a list of SketchChange records: segments
 * added, deleted, or paired as ArcLenghtChanged, along with a status. Both sketches are flattened
 * into primitives, ordered along the contour, and can optionally have their polylines split into
 * two-point pieces. Only arcs and polylines are accepted. Old segments that equal a new segment
 * within the tolerance act as anchors, and the unmatched old segments between anchors are grouped
 * into runs. Depending on DoSubsetDifferencing, unmatched segments are either reported directly as
 * deletions and additions, or each run is paired with the unmatched new segments after its anchor
 * and passed to GetChangesFromSequence.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Sketches;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Design.Sketches
{
    public class SketchChangesDetector
    {
        /// <summary>
        /// Groups a run of unmatched old segments with the matched old/new pair that anchors it,
        /// plus the unmatched new segments later collected for that run.
        /// </summary>
        private class SegmentSequence
        {
            public SegmentSequence()
            {
                OldSegments = new List<GeometricShape>();
                NewSegments = new List<GeometricShape>();
            }
            public Tuple<GeometricShape, GeometricShape> LeadingToken { get; set; }
            public List<GeometricShape> OldSegments { get; set; }
            /// <summary>
            /// Set to null during subset differencing when the collected new segments must be
            /// discarded, so GetChangesFromSequence reports the whole run as deleted.
            /// </summary>
            public List<GeometricShape> NewSegments { get; set; }
        }

        /// <summary>
        /// Done is also returned when changes were found; the other two values mean the returned
        /// list is empty and detection stopped early.
        /// </summary>
        public enum SketchChangeDetectionResult
        {
            Done,
            UnsupportedEntities,
            TooMuchDifferences
        }

        private IErrorHandlingService errorHandlingService;

        /// <summary>
        /// Tolerance passed to contour ordering and to every shape comparison in this class.
        /// </summary>
        private const int Epsilon = 100;

        public bool DoSubsetDifferencing { get; set; }

        public bool DoConvertPolylinesToLines { get; set; }

        public SketchChangesDetector(IErrorHandlingService errorHandlingService)
        {
            this.errorHandlingService = errorHandlingService;
        }

        /// <summary>
        /// Recurses into nested complex shapes, so the result is a flat, depth-first list of
        /// non-complex shapes in their original order.
        /// </summary>
        private static List<GeometricShape> SplitShapeToPrimitives(ComplexShape complexShape)
        {
            var result = new List<GeometricShape>();

            foreach(var shape in complexShape.Shapes)
            {
                if(shape.ShapeType == GeometricShapeType.ComplexShape)
                {
                    result.AddRange(SplitShapeToPrimitives((ComplexShape)shape));
                    continue;
                }

                result.Add(shape);
            }

            return result;
        }

        public static List<GeometricShape> GetSplitedOrderedSegments(ComplexShape sketch)
        {
            var splitSegments = SplitShapeToPrimitives(sketch);
            // Ordering can return fewer segments than it was given, for example when the
            // primitives do not form one connected chain.
            var orderedSegments = TopologyHelper.OrderContourPrimitives(splitSegments, Epsilon);

            // Falls back to the unordered list so that no segment is dropped from the comparison.
            if (orderedSegments.Count != splitSegments.Count)
                return splitSegments;

            return orderedSegments;
        }

        public static List<GeometricShape> ConvertPolylinesToLines(List<GeometricShape> source)
        {
            var result = new List<GeometricShape>();

            foreach (var geometricShape in source)
            {
                if (geometricShape.ShapeType == GeometricShapeType.Polyline)
                {
                    var polyline = (PolylineShape)geometricShape;

                    // Polylines with two or fewer points are kept as they are. A polyline with n
                    // points becomes n-1 two-point polylines, so 4 points give 3 pieces.
                    if (polyline.Points.Length > 2)
                    {
                        for (int i = 0; i < polyline.Points.Length - 1; i++)
                        {
                            // The Z coordinate of each piece is set to 0, whatever the source
                            // points held.
                            var pt1 = new BoardPoint(polyline.Points[i].X, polyline.Points[i].Y, 0);
                            var pt2 = new BoardPoint(polyline.Points[i + 1].X, polyline.Points[i + 1].Y, 0);

                            result.Add(new PolylineShape { Points = new BoardPoint[] { pt1, pt2 } });
                        }
                        continue;
                    }
                }

                result.Add(geometricShape);
            }

            return result;
        }

        public List<SketchChange> DetectSketchChanges(object mcadSketch, ComplexShape oldSketch, ComplexShape newSketch, out List<GeometricShape> newSegments, out SketchChangeDetectionResult result)
        {
            result = SketchChangeDetectionResult.Done;
            var ret = new List<SketchChange>();
            // The old sketch goes through the same splitting, ordering and optional conversion as
            // the new one, so equality checks compare like with like.
            var oldSegments = GetSplitedOrderedSegments(oldSketch);
            newSegments = GetSplitedOrderedSegments(newSketch);

            if (DoConvertPolylinesToLines)
            {
                oldSegments = ConvertPolylinesToLines(oldSegments);
                newSegments = ConvertPolylinesToLines(newSegments);
            }

            // The new sketch is checked first, so if both sketches hold unsupported types, only
            // the new one is logged.
            if (newSegments.Any(s => s.ShapeType != GeometricShapeType.Arc && s.ShapeType != GeometricShapeType.Polyline))
            {
                errorHandlingService.Logger.Warn("New sketch contains entity types: " + string.Join(",", newSegments.Select(s => s.ShapeType).Distinct().Select(st => st.ToString())));
                result = SketchChangeDetectionResult.UnsupportedEntities;
                return ret;
            }

            if (oldSegments.Any(s => s.ShapeType != GeometricShapeType.Arc && s.ShapeType != GeometricShapeType.Polyline))
            {
                errorHandlingService.Logger.Warn("Old sketch contains entity types: " + string.Join(",", oldSegments.Select(s => s.ShapeType).Distinct().Select(st => st.ToString())));
                result = SketchChangeDetectionResult.UnsupportedEntities;
                return ret;
            }

            var unchengedPairs = new List<Tuple<GeometricShape, GeometricShape>>();
            var changedPairs = new List<Tuple<GeometricShape, GeometricShape>>();
            var noClosesPairsOldSegments = new List<GeometricShape>();
            var sequences = new List<SegmentSequence>();
            var currentSequence = new SegmentSequence();

            // Walks old segments in contour order to build runs. Unmatched segments seen before
            // the first match are kept in the first sequence, which then takes that first match as
            // its token. After that, every further match closes the current run if it has any old
            // segments and starts a new one.
            foreach (var oldSegment in oldSegments)
            {
                // Takes the first equal new segment; nothing stops two old segments from pairing
                // with the same new one.
                var sameSegment = newSegments.FirstOrDefault(s => ShapeComparisonUtility.Equal(s, oldSegment, null, Epsilon));

                if (sameSegment != null)
                {
                    var pair = new Tuple<GeometricShape, GeometricShape>(oldSegment, sameSegment);
                    unchengedPairs.Add(pair);

                    if (currentSequence.LeadingToken != null)
                    {
                        if (currentSequence.OldSegments.Any())
                            sequences.Add(currentSequence);

                        currentSequence = new SegmentSequence { LeadingToken = pair };

                        continue;
                    }

                    currentSequence.LeadingToken = pair;
                }
                else
                {
                    noClosesPairsOldSegments.Add(oldSegment);
                    currentSequence.OldSegments.Add(oldSegment);
                }
            }

            // A trailing run is kept only if it has both a token and at least one old segment;
            // with no match at all nothing is recorded.
            if (currentSequence.LeadingToken != null && currentSequence.OldSegments.Any())
            {
                sequences.Add(currentSequence);
            }

            // A matched fraction at or below 5% aborts, so 1 match out of 20 (0.05) fails while 2
            // out of 20 (0.1) passes. With zero old segments the division gives NaN, the
            // comparison is false, and detection continues.
            if ((double)unchengedPairs.Count / (double)oldSegments.Count <= 0.05)
            {
                errorHandlingService.Logger.Warn($"Sketch contains {unchengedPairs.Count} unchenged segments from {oldSegments.Count}. It is not enought to apply partial rebuild to it");
                result = SketchChangeDetectionResult.TooMuchDifferences;
                return ret;
            }

            ret.AddRange(changedPairs.Select(ms => new SketchChange { NewSegment = ms.Item2, OldSegment = ms.Item1,
                Type = SketchChangeType.ArcLenghtChanged, NewSketh = newSketch, OldSketh = oldSketch}));


            var ns = changedPairs.Select(s => s.Item2).ToList();
            ns.AddRange(unchengedPairs.Select(s => s.Item2));

            // New segments that no old segment matched; these are the candidates for additions or
            // run pairings.
            var exceptNew = newSegments.Except(ns);

            // Without subset differencing, every unmatched old segment is reported as deleted and
            // every unmatched new segment as added, with no pairing.
            if (!DoSubsetDifferencing)
            {
                ret.AddRange(noClosesPairsOldSegments.Select(oldSeg => new SketchChange
                {
                    OldSegment = oldSeg,
                    Type = SketchChangeType.SegmentDeleted,
                    NewSketh = newSketch,
                    OldSketh = oldSketch
                }));

                ret.AddRange(exceptNew.Select(newSeg => new SketchChange { NewSegment = newSeg, Type = SketchChangeType.SegmentAdded,
                    NewSketh = newSketch, OldSketh = oldSketch }));
            }
            else
            {
                var usedNew = new List<GeometricShape>();

                usedNew.AddRange(unchengedPairs.Select(s => s.Item2));
                usedNew.AddRange(changedPairs.Select(s => s.Item2));

                for (var i = 0; i < sequences.Count; i++)
                {
                    var s = sequences[i];

                    // Each run looks for its new segments starting at the position of its token's
                    // new segment in the new ordering.
                    var tokenNewSegsIndex = newSegments.IndexOf(s.LeadingToken.Item2);

                    if (tokenNewSegsIndex != -1)
                    {
                        var secondRun = false;

                        // Skips matched new segments, wrapping to the start once. Because the
                        // token itself is matched, the index always advances at least once.
                        while (usedNew.Contains(newSegments[tokenNewSegsIndex]))
                        {
                            tokenNewSegsIndex++;
                            if (tokenNewSegsIndex >= newSegments.Count)
                            {
                                if (secondRun)
                                {
                                    // A second pass off the end means no unmatched new segment was
                                    // found.
                                    tokenNewSegsIndex = -1;
                                    break;
                                }

                                tokenNewSegsIndex = 0;
                                secondRun = true;
                            }
                        }

                        // Stops processing all remaining runs, not only this one. Their
                        // NewSegments stay empty, so their old segments are reported as deleted.
                        if (tokenNewSegsIndex == -1)
                            break;

                        // Collection runs forward to the end of the list and does not wrap, even
                        // when the start index was found after wrapping.
                        for (var k = tokenNewSegsIndex; k < newSegments.Count; k++)
                        {
                            var newSeg = newSegments[k];

                            // Consecutive unmatched new segments are given to this run.
                            if (exceptNew.Contains(newSeg))
                            {
                                s.NewSegments.Add(newSeg);
                                continue;
                            }

                            if (i + 1 < sequences.Count)
                            {
                                // Collection for this run stops at any matched new segment. One
                                // that is not the next token discards this run's new segments, so
                                // its old segments are reported as deleted.
                                if (sequences[i + 1].LeadingToken.Item2 != newSeg)
                                    s.NewSegments = null;
                                break;
                            }

                            // Only for the last of several runs does the loop skip matched
                            // segments and keep collecting unmatched ones up to the end of the
                            // list; a single run stops at its first matched segment.
                            if (sequences.Count == 1)
                                break;
                        }
                    }
                }

                ret.AddRange(sequences.SelectMany(s => GetChangesFromSequence(s, oldSketch, newSketch)));

                // Includes null NewSegment values from deletion records; these do not remove any
                // new segment.
                var usedSequences = ret.Select(c => c.NewSegment).ToList();

                // Unmatched new segments that no run used are still reported as additions, so each
                // unmatched new segment appears at least once.
                var sequencesNewSegsExcept = exceptNew.Except(usedSequences);

                ret.AddRange(sequencesNewSegsExcept.Select(newSeg => new SketchChange { NewSegment = newSeg, Type = SketchChangeType.SegmentAdded, NewSketh = newSketch, OldSketh = oldSketch }));

            }

            return ret;
        }

        /// <summary>
        /// Turns one run into changes. An empty or discarded run yields deletions, equal counts
        /// pair segments by position, and otherwise segments are matched by type and end-to-end
        /// length.
        /// </summary>
        private List<SketchChange> GetChangesFromSequence(SegmentSequence sequence, ComplexShape oldSketch, ComplexShape newSketch)
        {
            if(sequence.NewSegments == null || !sequence.NewSegments.Any())
            {
                return sequence.OldSegments.Select(oldSeg => new SketchChange
                {
                    OldSegment = oldSeg,
                    Type = SketchChangeType.SegmentDeleted,
                    NewSketh = newSketch,
                    OldSketh = oldSketch
                }).ToList();
            }

            var ret = new List<SketchChange>();

            // Pairs by index regardless of shape type, so an old arc can be paired with a new
            // polyline.
            if(sequence.OldSegments.Count == sequence.NewSegments.Count)
            {
                for(var i = 0; i < sequence.OldSegments.Count; i++)
                {
                    ret.Add(new SketchChange
                    {
                        NewSegment = sequence.NewSegments[i],
                        OldSegment = sequence.OldSegments[i],
                        Type = SketchChangeType.ArcLenghtChanged,
                        NewSketh = newSketch,
                        OldSketh = oldSketch
                    });
                }
            }
            else
            {
                // Each old segment takes the first new segment of the same type that
                // SameStartToEndLength accepts within Epsilon. A new segment can be claimed by
                // several old ones.
                foreach (var oldSegment in sequence.OldSegments)
                {
                    GeometricShape changedSegment = null;

                    if (oldSegment.ShapeType == GeometricShapeType.Arc)
                    {
                        var arc = oldSegment as ArcShape;
                        changedSegment = sequence.NewSegments.Where(s => s.ShapeType == GeometricShapeType.Arc).FirstOrDefault(newarc => ShapeComparisonUtility.SameStartToEndLength(arc, newarc as ArcShape, Epsilon));

                        if (changedSegment != null)
                            ret.Add(new SketchChange { NewSegment = changedSegment, OldSegment = oldSegment, Type = SketchChangeType.ArcLenghtChanged,
                                NewSketh = newSketch, OldSketh = oldSketch});
                    }
                    else if (oldSegment.ShapeType == GeometricShapeType.Polyline)
                    {
                        var poly = oldSegment as PolylineShape;
                        changedSegment = sequence.NewSegments.Where(s => s.ShapeType == GeometricShapeType.Polyline).FirstOrDefault(ps => ShapeComparisonUtility.SameStartToEndLength(poly, ps as PolylineShape, Epsilon));

                        if (changedSegment != null)
                            ret.Add(new SketchChange { NewSegment = changedSegment, OldSegment = oldSegment, Type = SketchChangeType.ArcLenghtChanged, NewSketh = newSketch, OldSketh = oldSketch});
                    }

                    // No same-type candidate was accepted, so the old segment is reported as
                    // deleted.
                    if (changedSegment == null)
                        ret.Add(new SketchChange { OldSegment = oldSegment, Type = SketchChangeType.SegmentDeleted, NewSketh = newSketch, OldSketh = oldSketch });

                }

                // New segments of this run not claimed by any pairing are reported as added; nulls
                // from deletion records have no effect here.
                var changesNew = ret.Select(c => c.NewSegment).ToList();

                var exceptNewSegs = sequence.NewSegments.Except(changesNew);

                ret.AddRange(exceptNewSegs.Select(newSeg => new SketchChange { NewSegment = newSeg, Type = SketchChangeType.SegmentAdded,
                    NewSketh = newSketch, OldSketh = oldSketch }));

            }

            return ret;
        }
    }
}
