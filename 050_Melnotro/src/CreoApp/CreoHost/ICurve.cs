/*
 * Declares curve access: type, raw data, NURBS conversion, and point and direction evaluation.
 */
namespace CreoApp.CreoHost
{
	public interface ICurve
	{
		ProCurveData.ProEnttype CurveType { get; }

		ProCurveData ToNURBS();

		ProCurveData Data { get; }

		Point3D EvaluateXYZ (double param);

		Point3D EvaluateDirection();
	}
}
