/*
 * Typed wrappers over an arc geometry: the center point travels as a CMP_Point on the caller's
 * side and as an ICMP_Point on the interface's side, and each method converts between the two.
 */
namespace EDP {
public static class ICMP_ArcGeometryHelper {
	public static CMP_Point GetCenterPoint(this ICMP_ArcGeometry cmp_arcgeometryIntf) {
		// A new CMP_Point is built on every call, so the returned reference is never null, even
		// when the as cast gives null.
		return new CMP_Point(cmp_arcgeometryIntf.Internal_GetCenterPoint() as ICMP_Point); 
		} //GetCenterPoint
	public static void SetCenterPoint(this ICMP_ArcGeometry cmp_arcgeometryIntf, CMP_Point argValue) {
		ICMP_Point i = (ICMP_Point)argValue;
		cmp_arcgeometryIntf.SetCenterPoint(i); 	
		} //SetCenterPoint
	public static void SetArc(this ICMP_ArcGeometry cmp_arcgeometryIntf, CMP_Point argCenter, double argRadius, double argStartAngle, double argEndAngle, bool argIsClockwise) {
		ICMP_Point i = (ICMP_Point)argCenter;
		cmp_arcgeometryIntf.SetArc(i, argRadius, argStartAngle, argEndAngle, argIsClockwise); 	
		} //SetArc
	}
}
