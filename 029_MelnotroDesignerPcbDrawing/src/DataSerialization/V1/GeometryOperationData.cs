/*
 * Abstract base of the serializable drawing operations, holding shared pen, fill, pattern and snap
 * values plus the logic that flattens a group tree into a list and rebuilds it. Styles are written
 * as integer ids from the environment's providers and looked up again on read, so the ids only
 * mean something through an environment that resolves them. Group nesting is written as begin and
 * end markers around each group's children, and the reader restores it with a stack.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1 {
	/// <summary>
	/// Listing each subclass lets the data contract serializer write and read operations held
	/// through this abstract type.
	/// </summary>
	[KnownType(typeof(GeometryOperationLineData))]
	[KnownType(typeof(GeometryOperationArcData))]
	[KnownType(typeof(GeometryOperationImageData))]
	[KnownType(typeof(GeometryOperationPolygonsData))]
	[KnownType(typeof(GeometryOperationPopClipData))]
	[KnownType(typeof(GeometryOperationPushClipData))]
	[KnownType(typeof(GeometryOperationRoundedRectangleData))]
	[KnownType(typeof(GeometryOperationStringData))]
	[KnownType(typeof(GeometryOperationBeginGroupData))]
	[KnownType(typeof(GeometryOperationEndGroupData))]
	[KnownType(typeof(GeometryOperationUnknownData))]
	[DataContract]
	abstract class GeometryOperationData
	{
		public GeometryOperationData()
		{
		}

		public GeometryOperationData(GeometryOperation obj, IFillDataEnvironment environment)
		{
			PenId = environment.LineStyleIdProvider.GetResourceId(obj.Pen);
			FillId = environment.FillStyleIdProvider.GetResourceId(obj.Fill);
			// The pattern and its size are written only when a pattern exists; the image keeps its
			// raw format, or is encoded as PNG when that format is null.
			if (obj.FillPattern != null)
			{
				FillPattern = obj.FillPattern.BitmapToArray(obj.FillPattern?.RawFormat ?? System.Drawing.Imaging.ImageFormat.Png);
				FillPatternSize = SizeData.FromObject(obj.FillPatternSize);
			}
			SnapDesignation = obj.SnapDesignation.ToDataV2();
		}

		protected void FillBaseValues(GeometryOperation obj, IFillObjectEnvironment environment)
		{
			obj.Pen = environment.GetLineStyle(PenId);
			obj.Fill = environment.GetFillStyle(FillId);
			MemoryStream stream;
			obj.FillPattern = FillPattern.ArrayToBitmap(out stream);
			obj.FillPatternOriginalStream = stream;
			// A missing size, as when no pattern was saved, becomes an empty Size.
			obj.FillPatternSize = FillPatternSize?.ToObject() ?? new System.Windows.Size();
			obj.SnapDesignation = SnapDesignation.ToObject<Contracts.DrawingSnapDesignation>();
		}

		[DataMember]
		public int PenId
		{
			get;
			set;
		}

		[DataMember]
		public int FillId
		{
			get;
			set;
		}

		[DataMember]
		public SizeData FillPatternSize
		{
			get;
			set;
		}

		[DataMember]
		public byte[] FillPattern
		{
			get;
			set;
		}

		[DataMember]
		public int SnapDesignation
		{
			get;
			set;
		}

		/// <summary>
		/// Picks the data subclass by OperationType and casts to the matching operation class; any
		/// other type yields null.
		/// </summary>
		public static GeometryOperationData ToData(GeometryOperation obj, IFillDataEnvironment environment)
		{
			switch (obj.OperationType)
			{
				case GeometryOperationType.Arc:
					return new GeometryOperationArcData((GeometryOperationArc)obj, environment);
				case GeometryOperationType.Image:
					return new GeometryOperationImageData((GeometryOperationImage)obj, environment);
				case GeometryOperationType.Lines:
					return new GeometryOperationLineData((GeometryOperationLines)obj, environment);
				case GeometryOperationType.Polygons:
					return new GeometryOperationPolygonsData((GeometryOperationPolygons)obj, environment);
				case GeometryOperationType.PopClip:
					return new GeometryOperationPopClipData((GeometryOperationPopClip)obj, environment);
				case GeometryOperationType.PushClip:
					return new GeometryOperationPushClipData((GeometryOperationPushClip)obj, environment);
				case GeometryOperationType.RoundedRectangle:
					return new GeometryOperationRoundedRectangleData((GeometryOperationRoundedRectangle)obj, environment);
				case GeometryOperationType.String:
					return new GeometryOperationStringData((GeometryOperationString)obj, environment);
				case GeometryOperationType.Group:
					return new GeometryOperationBeginGroupData((GeometryOperationGroup)obj, environment);
			}
			return null;
		}

		/// <summary>
		/// Writes the tree depth first as a lazy sequence: begin marker, children in order with
		/// nested groups expanded in place, then an end marker. For root{A, G{B}, C} this gives
		/// Begin(root), A, Begin(G), B, End, C, End.
		/// </summary>
		public static IEnumerable<GeometryOperationData> GeometryOperationsToData(GeometryOperationGroup root, IFillDataEnvironment environment)
		{
			yield return ToData(root, environment);
			for (int cart = 0; cart < root.Operations.Count; cart++)
			{
				var geom = root.Operations[cart];
				GeometryOperationGroup group = geom as GeometryOperationGroup;
				if (group != null)
				{
					foreach (var g in GeometryOperationsToData(group, environment))
						yield return g;
				}
				else
					yield return ToData(geom, environment);
			}
			yield return new GeometryOperationEndGroupData();
		}

		/// <summary>
		/// Rebuilds the tree with a stack whose top is the group being filled. Tracing the example:
		/// Begin(root) sets root and pushes it, A joins root, Begin(G) joins root and is pushed, B
		/// joins G, End pops G, C joins root, End pops root.
		/// </summary>
		public static GeometryOperationGroup GeometryOperationsToObject(GeometryOperationData[] list, IFillObjectEnvironment environment)
		{
			GeometryOperationGroup root = null;
			System.Collections.Generic.Stack<GeometryOperationGroup> idx = new System.Collections.Generic.Stack<GeometryOperationGroup>();
			foreach (var obj in list)
			{
				// An end marker that arrives with an empty stack is ignored.
				if (obj is GeometryOperationEndGroupData && idx.Count > 0)
					idx.Pop();
				else if (obj is GeometryOperationBeginGroupData)
				{
					var grp = (GeometryOperationGroup)obj.ToObject(environment);
					if (root == null)
						root = grp;
					else if (idx.Count > 0)
						idx.Peek().Operations.Add(grp);
					idx.Push(grp);
				}
				else
				{
					// Operations that arrive before any begin marker have no group to join and are
					// dropped.
					if (idx.Count > 0)
						idx.Peek().Operations.Add(obj.ToObject(environment));
				}
			}
			// A list with no begin marker, including an empty one, yields an empty group instead
			// of null.
			return root ?? new GeometryOperationGroup();
		}

		public abstract GeometryOperation ToObject(IFillObjectEnvironment environment);
	}
}
