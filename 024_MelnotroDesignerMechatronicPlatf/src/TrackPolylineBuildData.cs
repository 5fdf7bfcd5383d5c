/*
 * Builds one polyline track by chaining straight track segments. The constructor captures the net
 * name, falling back to "NO_NET" when there is no net, along with the layer name, the width and
 * the segment's two endpoints. TryToAttachPolyline merges another builder only when width and
 * layer name match and one of its ends lies near either end of this polyline. It prepends or
 * appends the other builder's points, drops the shared point and reverses the order where needed.
 * ToTrack packages the accumulated points.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using PCB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Platform
{
	class TrackPolylineBuildData
	{
		public TrackPolylineBuildData(IPCB_Board board, IPCB_Track firstSegment)
		{
			string netName = "NO_NET";
			var net = IPCB_PrimitiveHelper.GetState_Net(firstSegment);
			if (net != null)
				netName = net.GetState_Name();

			var layerStack = IPCB_BoardHelper.GetState_LayerStack(board);
			var layer = IPCB_PrimitiveHelper.GetState_Layer(firstSegment);
			var layerObject = IPCB_LayerStackHelper.LayerObject(layerStack, layer);
			string layerName = layerObject.GetState_LayerName();

			this.netName = netName;
			this.layerName = layerName;

			this.points = new List<BoardPoint>(new BoardPoint[]
			{
				new BoardPoint(firstSegment.GetState_X1(), firstSegment.GetState_Y1(), 0),
				new BoardPoint(firstSegment.GetState_X2(), firstSegment.GetState_Y2(), 0),
			});

			this.width = firstSegment.GetState_Width();
		}

		public BoardTrack ToTrack()
		{
			var result = new BoardTrack()
			{
				Points = this.Points.ToArray(),
				Width = width,
				NetName = netName,
				LayerName = layerName,
			};

			return result;
		}

		void AddPoints(BoardPoint[] points, bool beginning)
		{
			if (beginning)
				this.points.InsertRange(0, points);
			else
				this.points.AddRange(points);
		}

		BoardPoint[] GetPointsToAttachForOneEnd(TrackPolylineBuildData other, bool beginning)
		{
			int count = other.points.Count;
			var otherPointFirst = other.points[0];
			var otherPointLast = other.points[count - 1];

			BoardPoint pointForComparison;
			if (beginning)
				pointForComparison = points[0];
			else
				pointForComparison = points[points.Count - 1];

			// Under integer division, a width of 10 gives a tolerance of 2, and any width below 4
			// gives 0.
			int distanceEpsilon = width / 4;
			if (otherPointFirst.IsCloseTo(pointForComparison, distanceEpsilon))
			{
				// skip first point (it was added in this)
				var r = new BoardPoint[count - 1];
				other.points.CopyTo(1, r, 0, count - 1);
				if (beginning)
					Array.Reverse(r);

				return r;
			}

			if (otherPointLast.IsCloseTo(pointForComparison, distanceEpsilon))
			{
				// The last point is dropped instead. For other [E,F,A'] at the beginning, [E,F] is
				// prepended in order to give [E,F,A,B]. For other [D,C,B'] at the end, [D,C] is
				// reversed to [C,D] and appended.
				var r = new BoardPoint[count - 1];
				other.points.CopyTo(0, r, 0, r.Length);
				if (!beginning)
					Array.Reverse(r);

				return r;
			}

			return null;
		}

		BoardPoint[] TryGetPointsToAttach(TrackPolylineBuildData segment, out bool beginning)
		{
			// The beginning is tried first, so if both ends could connect, the start of this
			// polyline wins.
			var result = GetPointsToAttachForOneEnd(segment, true);
			if (result != null)
			{
				beginning = true;
				return result;
			}

			result = GetPointsToAttachForOneEnd(segment, false);
			if (result != null)
			{
				beginning = false;
				return result;
			}

			beginning = false;
			return null;
		}

		public bool TryToAttachPolyline(TrackPolylineBuildData polyline)
		{
			// Net names are not part of this check; only width and layer name must be equal.
			if (polyline.width != width || polyline.layerName != layerName)
				return false;

			bool beginning;
			var pointsToAttach = TryGetPointsToAttach(polyline, out beginning);
			if (pointsToAttach != null)
			{
				AddPoints(pointsToAttach, beginning);
				return true;
			}

			return false;
		}

		public BoardPoint[] Points
		{
			get
			{
				// A copy is returned, so callers cannot change the internal list.
				return points.ToArray();
			}
		}

		List<BoardPoint> points;
		int width;
		string netName;
		string layerName;
	}
}
