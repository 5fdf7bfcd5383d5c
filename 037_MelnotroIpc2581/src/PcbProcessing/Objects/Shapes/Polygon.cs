/*
 * A closed PolyShape that also gathers Region shapes from a PCB polygon's group of primitives and
 * turns a closed Polyline into a Polygon.
 */
using PCB;
using Melnotro.Ipc2581.Utilities;
using System.Collections.Generic;

namespace Melnotro.Ipc2581.PcbProcessing.Objects.Shapes
{
	public class Polygon : PolyShape, IStandard
	{
		public string Name
		{
			get { return "POLYLINE"; }
		}

		public static List<Region> Parse(PCB.IPCB_Polygon ipcbPolygon)
		{
			var result = new List<Region>();

			// The iterator is released in finally even if region parsing throws. Primitives that
			// are not regions, and regions that parse to null, are skipped.
			PCB.IPCB_GroupIterator groupIterator = ipcbPolygon.GroupIterator_Create();
			try
			{
				groupIterator.SetState_FilterAll();
				PCB.IPCB_Primitive primitive = groupIterator.FirstPCBObject();

				while (primitive != null)
				{
					if (primitive.GetState_ObjectID() == PCB.TObjectId.eRegionObject)
					{
						Region region = Region.Parse((PCB.IPCB_Region)primitive);
						if (region != null)
						{
							result.Add(region);
						}
					}

					primitive = groupIterator.NextPCBObject();
				}
			}
			finally
			{
				ipcbPolygon.GroupIterator_Destroy(ref groupIterator);
			}

			return result;
		}

		public static bool TryParse(Polyline prototype, out Polygon polygon)
		{
			bool result = false;
			polygon = null;
			if (prototype.GetIsClosed(prototype.ContourSegments))
			{
				polygon = Parse(prototype);
				result = true;
			}

			return result;
		}

		/// <summary>
		/// Copies segment references, so the polygon and its prototype share segment objects, and
		/// an in-place Reverse on either one also flips the other's segments.
		/// </summary>
		private static Polygon Parse(PolyShape prototype)
		{
			Polygon result = new Polygon();
			result.ContourSegments.AddRange(prototype.ContourSegments);
			return result;
		}

	}
}
