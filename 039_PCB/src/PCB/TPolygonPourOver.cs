/*
 * Three pour-over choices valued 0 to 2, so default is ePolygonPourOver_None.
 */
namespace PCB
{
	public enum TPolygonPourOver
	{
		 ePolygonPourOver_None,
		 ePolygonPourOver_SameNet,
		 ePolygonPourOver_SameNetPolygons
	}
}
