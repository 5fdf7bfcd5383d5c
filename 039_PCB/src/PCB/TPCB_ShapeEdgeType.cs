/*
 * Five shape edge types valued 0 to 4, with etLine as the zero default.
 */
namespace PCB
{
	public enum TPCB_ShapeEdgeType
	{
		 etLine,
		 etCircle,
		 etEllipse,
		 etParabola,
		 etBSpline
	}
}
