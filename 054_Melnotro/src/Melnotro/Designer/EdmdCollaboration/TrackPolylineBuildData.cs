/*
 * Builds one polyline from connected PCB track segments that share a layer and width, and turns it
 * into a BoardTrack. Each instance starts from a single segment's two end points.
 * TryToAttachPolyline merges another instance's points onto this one's start or end when an end of
 * the other lies within a quarter of the width. ToTrack then copies the gathered points, width,
 * net and layer into the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.EdmdCollaboration.Interfaces;
using PCB;
using Melnotro.Designer.Mechatronic.Contracts;
// 021 holds newer types of these names; this module uses its own.
using IDataSerializationService = Melnotro.Designer.EdmdCollaboration.Interfaces.IDataSerializationService;
using DataExportContext = Melnotro.Designer.EdmdCollaboration.Interfaces.DataExportContext;
using DataImportContext = Melnotro.Designer.EdmdCollaboration.Interfaces.DataImportContext;
using WorkflowState = Melnotro.Designer.EdmdCollaboration.Interfaces.WorkflowState;
using IChangeIndicationService = Melnotro.Designer.EdmdCollaboration.Interfaces.IChangeIndicationService;
using IUiService = Melnotro.Designer.EdmdCollaboration.Interfaces.IUiService;

namespace Melnotro.Designer.EdmdCollaboration
{
    class TrackPolylineBuildData
    {
        public TrackPolylineBuildData(IPCB_Board board, IPCB_Track firstSegment)
        {
            // A segment with no net keeps this placeholder name.
            string netName = "NO_NET";
            var net = firstSegment.GetState_Net();
            if (net != null)
            {
                netName = net.GetState_Name();
            }

            var layerStack = board.GetState_LayerStack();
            TV6_Layer layer = firstSegment.GetState_Layer();
            // The layer name is read from the board's layer stack entry for the segment's layer.
            string layerName = layerStack.LayerObject(layer).GetState_LayerName();

            NetName = netName;
            LayerName = layerName;
            points = new List<BoardPoint>(
                new BoardPoint[] {
                        new BoardPoint(firstSegment.GetState_X1(), firstSegment.GetState_Y1()),
                        new BoardPoint(firstSegment.GetState_X2(), firstSegment.GetState_Y2())
            });
            Width = firstSegment.GetState_Width();
        }

        public BoardTrack ToTrack()
        {
            // Points already returns a copy, so the BoardTrack never shares the internal list.
            return new BoardTrack()
            {
                Points = this.Points.ToArray(),
                Width = this.Width,
                NetName = NetName,
                LayerName = LayerName
            };
        }

        /// <summary>
        /// At the beginning the array is inserted before index 0 in its given order, so the caller
        /// must already order it to lead into our first point.
        /// </summary>
        private void AddPoints(BoardPoint[] points, bool beginning)
        {
            if (beginning)
            {
                this.points.InsertRange(0, points);
            }
            else
            {
                this.points.AddRange(points);
            }
        }

        /// <summary>
        /// Returns the other polyline's points minus the end that touches ours, ordered to continue
        /// from our end, or null. Example: ours [A,B], other [A',C,D] with A' near A, at the
        /// beginning: copy [C,D], reversed to [D,C], giving [D,C,A,B].
        /// </summary>
        private BoardPoint[] GetPointsToAttachForOneEnd(TrackPolylineBuildData other, bool beginning)
        {
            int otherCount = other.points.Count;
            BoardPoint firstPoint = other.points[0];
            BoardPoint endPoint = other.points[otherCount-1];

            BoardPoint ourEnd;
            if (beginning) {
                ourEnd = this.points[0];
            }
            else
            {
                ourEnd = this.points[this.points.Count - 1];
            }

            // Integer division, so a width of 10 gives 2 and any width below 4 gives 0.
            int closenessThreshold = Width / 4;

            if (firstPoint.IsCloseTo(ourEnd, closenessThreshold))
            {
                // The matching first point is dropped because it duplicates our end point.
                var toReturn = new BoardPoint[otherCount-1];
                other.points.CopyTo(1, toReturn, 0, otherCount-1);
                if (beginning)
                {
                    Array.Reverse(toReturn);
                }
                return toReturn;
            }

            else if (endPoint.IsCloseTo(ourEnd, closenessThreshold))
            {
                var toReturn = new BoardPoint[otherCount-1];
                // Copies all but the last point, which is the one matching our end.
                other.points.CopyTo(0, toReturn, 0, toReturn.Length);
                if (!beginning)
                {
                    Array.Reverse(toReturn);
                }
                return toReturn;
            }

            return null;
        }

        private BoardPoint[] TryGetPointsToAttach(TrackPolylineBuildData segment, out bool beginning)
        {
            // The start is tried first, so when both ends could match, the start wins.
            var points = GetPointsToAttachForOneEnd(segment, true);
            if (points != null)
            {
                beginning = true;
                return points;
            }

            points = GetPointsToAttachForOneEnd(segment, false);
            if (points != null)
            {
                beginning = false;
                return points;
            }

            // Set only because out parameters must be assigned, even when nothing attaches.
            beginning = false;
            return null;
        }

        public bool TryToAttachPolyline(TrackPolylineBuildData polyline)
        {
            // Net names are not compared; only width and layer must match.
            if (polyline.Width != this.Width || polyline.LayerName != LayerName)
            {
                return false;
            }
            bool beginning;
            BoardPoint[] points = this.TryGetPointsToAttach(polyline, out beginning);
            if (points != null)
            {
                this.AddPoints(points, beginning);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each read builds a new array.
        /// </summary>
        public BoardPoint[] Points { get { return this.points.ToArray(); } }

        public int Width { get; set; }

        public string NetName { get; set; }
        public string LayerName { get; set; }
        /// <summary>
        /// Starts with two points and only grows, so index Count-1 is always valid.
        /// </summary>
        private List<BoardPoint> points;
    }
}
