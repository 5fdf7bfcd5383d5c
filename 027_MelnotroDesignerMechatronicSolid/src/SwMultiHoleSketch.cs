/*
 * Edits the holes inside a multi-hole sketch: it deletes chosen holes, moves holes to new board
 * positions, and carries holes along when a component's 2D transform changes. Each edit runs
 * inside SwSketchFactory.ExecuteSketchAction and works contour by contour. It selects the geometry
 * of a hole, applies a delete, rotate or move through the model document, and clears the
 * selection. Holes are matched by a multi-hole sketch id. RemoveHolesFromMultiholeSketch derives
 * that id with GetContourMultiHoleId, while the other two read MultiHoleSketchId from the hole
 * SwShapeFactory recognizes in the contour.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    internal class SwMultiHoleSketch
    {
        public static void RemoveHolesFromMultiholeSketch(Sketch sketch, ModelDoc2 modelDoc, IEnumerable<SwHoleInfo> boardHoles)
        {
            // A set gives a constant-time id check for each contour.
            var multiHolesIds = new HashSet<int>(boardHoles.Select(bh => bh.id));
            SwSketchFactory.ExecuteSketchAction(() =>
            {
                var contours = sketch.GetSketchContours() as object[];
                if (contours == null)
                {
                    return;
                }

                foreach (ISketchContour contour in contours)
                {
                    int multiHoleID = GetContourMultiHoleId(contour);
                    if (multiHolesIds.Contains(multiHoleID))
                    {
                        // Select(true, 1) appends to the selection, so all matching contours are
                        // gathered and removed by the single EditDelete that follows.
                        contour.Select(true, 1);
                    }
                }
                modelDoc.EditDelete();
                modelDoc.ClearSelection2(true);
            }, sketch, modelDoc);
        }

        /// <summary>
        /// Moves all multi-hole inside the multi-hole sketch to the position of  holes in holes parameter with the same ids.
        /// </summary>
        public static void MoveHoles(IEnumerable<BoardHole> holes, ModelDoc2 modelDoc, Sketch sketch)
        {
            // Contours are read here, before the sketch action starts, and a null result returns
            // without running it.
            var sketchContours = sketch.GetSketchContours() as object[];
            if (sketchContours == null)
                return;

            SwSketchFactory.ExecuteSketchAction(() =>
            {
                SelectData selectData = ((SelectionMgr)modelDoc.SelectionManager).CreateSelectData();

                foreach (ISketchContour contour in sketchContours)
                {
                    var currentHole = SwShapeFactory.RecognizeBoardHole(contour);
                    if (currentHole != null)
                    {
                        // The first input hole with the same multi-hole id is the target. Contours
                        // with no matching input hole are left as they are.
                        var parrentHole = holes.FirstOrDefault(bh => bh.MultiHoleSketchId == currentHole.MultiHoleSketchId);
                        if (parrentHole != null)
                        {
                            // Select2(false) replaces any earlier selection, so only this contour
                            // is transformed.
                            contour.Select2(false, selectData);
                            // Holes of type Hole are only moved. Other types are first rotated
                            // about their current location by the rotation difference, for example
                            // 90 − 30 = 60 degrees, converted to radians.
                            if (currentHole.HoleType != HoleType.Hole)
                            {
                                modelDoc.Extension.RotateOrCopy(
                                    false, 1, false,
                                    SwUnitConverter.PcbToSw(currentHole.Location.X), SwUnitConverter.PcbToSw(currentHole.Location.Y), 0,
                                    0, 0, 1, MathUtilities.DegreesToRadians(parrentHole.Rotation - currentHole.Rotation));
                            }
                            // The rotation pivots on the current location and leaves it in place,
                            // so the move can start from that same point and end at the target
                            // location.
                            modelDoc.Extension.MoveOrCopy(
                                    false, 1, false,
                                    SwUnitConverter.PcbToSw(currentHole.Location.X), SwUnitConverter.PcbToSw(currentHole.Location.Y), 0,
                                    SwUnitConverter.PcbToSw(parrentHole.Location.X), SwUnitConverter.PcbToSw(parrentHole.Location.Y), 0);
                            modelDoc.ClearSelection2(true);
                        }
                    }
                }
            }, sketch, modelDoc);
        }

        /// <summary>
        /// Updates hole sketches position and rotation.
        /// </summary>
        public static void UpdateHolePosition(Sketch sketch, ModelDoc2 modelDoc, IEnumerable<int> multiHoleHoleIds, SwComponent2DTransform oldComponentTransform, SwComponent2DTransform newComponentTransform)
        {
            SwSketchFactory.ExecuteSketchAction(() =>
            {
                // A sketch without contours returns null here, and then there is nothing to update.
                var sketchContours = sketch.GetSketchContours() as object[];
                if (sketchContours == null)
                {
                    return;
                }
                ModelDocExtension docExtension = modelDoc.Extension;
                foreach (ISketchContour contour in sketchContours)
                {
                    var hole = SwShapeFactory.RecognizeBoardHole(contour);
                    if ((hole != null) && multiHoleHoleIds.Contains(hole.MultiHoleSketchId))
                    {
                        double holeX = SwUnitConverter.PcbToSw(hole.Location.X);
                        double holeY = SwUnitConverter.PcbToSw(hole.Location.Y);
                        // Maps the hole into the old component frame and back out through the new
                        // one, so the hole keeps its offset and angle relative to the component.
                        var holeLocalPosition = oldComponentTransform.WorldToLocal(new[] { holeX, holeY });
                        var newWorldHolePosition = newComponentTransform.LocalToWorld(holeLocalPosition);
                        foreach (ISketchSegment s in contour.GetSketchSegments() as object[])
                        {
                            // Each segment of the hole is selected by name with append set, so the
                            // rotate and move that follow act on the whole contour.
                            docExtension.SelectByID2(s.GetName(), "SKETCHSEGMENT", 0, 0, 0, true, 0, null, 0);
                        }

                        if (hole.HoleType != HoleType.Hole)
                        {
                            // Unlike in MoveHoles, the difference of the transform rotations is
                            // passed with no degree conversion.
                            modelDoc.Extension.RotateOrCopy(
                                false, 1, false,
                                holeX, holeY, 0, 0, 0, 1,
                                newComponentTransform.Rotation - oldComponentTransform.Rotation
                            );
                        }
                        // The rotation pivots on the old position, which therefore stays fixed, so
                        // the move runs from there to the new world position.
                        modelDoc.Extension.MoveOrCopy(
                            false, 1, false,
                            holeX, holeY, 0,
                            newWorldHolePosition[0], newWorldHolePosition[1], 0
                        );
                        modelDoc.ClearSelection2(true);
                    }
                }

            }, sketch, modelDoc, false, false);
        }

        /// <returns>The multi-hole id of the contour, or -1 if it has no segments.</returns>
        static int GetContourMultiHoleId(ISketchContour sketchContour)
        {
            var segments = sketchContour.GetSketchSegments() as object[];
            // The id is derived from the segment shapes. An empty contour gives -1, which is
            // outside the ids collected by RemoveHolesFromMultiholeSketch unless a caller passes
            // -1.
            var segmentsCount = sketchContour.GetSketchSegmentsCount();
            if (segments == null || segmentsCount == 0)
            {
                return -1;
            }

            if (segmentsCount == 1)
            {
                var segment = segments[0] as ISketchSegment;
                // A contour made of a single arc uses that arc's UID.
                if (segment.GetType() == (int)swSketchSegments_e.swSketchARC)
                {
                    return segment.IGetUID();
                }
            }

            if (segmentsCount == 4)
            {
                // A four-segment contour that belongs to a slot uses the ID of the slot's center
                // point handle.
                var slot = (segments[0] as ISketchSegment).GetSketchSlot();
                if (slot != null)
                {
                    return slot.GetCenterPointHandle().IGetID();
                }
            }

            // Any other contour, including a single non-arc segment, takes the smallest segment
            // UID. For example, UIDs 7, 5 and 9 give 5.
            return segments.Select(s => (s as ISketchSegment).IGetUID()).Min();
        }
    }
}
