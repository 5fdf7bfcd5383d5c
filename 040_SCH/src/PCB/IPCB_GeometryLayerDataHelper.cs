/*
 * Reads one shape of a geometry layer's data through out parameters. Uni, Arc and Poly each take a
 * cutout flag and an index, and forward every output unchanged without computing anything
 * themselves.
 */
namespace PCB;

public static class IPCB_GeometryLayerDataHelper {
	/// <summary>
	/// Returns a position, a direction and a size as float pairs and a float radius. It also
	/// returns a low and a high Z as ints and a color id that may be null.
	/// </summary>
	public static void Uni(this IPCB_GeometryLayerData pcb_geometrylayerdataIntf, bool argIsCutout, int argIndex, out float argPosX, out float argPosY, out float argDirX, out float argDirY, out float argSizeX, out float argSizeY, out float argRadius, out int argLowZ, out int argHighZ, out IPCB_ColorID? argColorID) {
		pcb_geometrylayerdataIntf.Uni(argIsCutout, argIndex, out argPosX, out argPosY, out argDirX, out argDirY, out argSizeX, out argSizeY, out argRadius, out argLowZ, out argHighZ, out argColorID);
	}

	/// <summary>
	/// The angles come out as the floats argngleStart and argngleEnd, alongside the center, radius
	/// and width.
	/// </summary>
	public static void Arc(this IPCB_GeometryLayerData pcb_geometrylayerdataIntf, bool argIsCutout, int argIndex, out float argCenterX, out float argCenterY, out float argngleStart, out float argngleEnd, out float argRadius, out float argWidth, out int argLowZ, out int argHighZ, out IPCB_ColorID? argColorID) {
		pcb_geometrylayerdataIntf.Arc(argIsCutout, argIndex, out argCenterX, out argCenterY, out argngleStart, out argngleEnd, out argRadius, out argWidth, out argLowZ, out argHighZ, out argColorID);
	}

	/// <summary>
	/// Besides the copper polygon and its core and outline flags, returns nine floats named m00 to
	/// m22 by row and column, laid out as a 3-by-3 grid. The Z range and the color id follow.
	/// </summary>
	public static void Poly(this IPCB_GeometryLayerData pcb_geometrylayerdataIntf, bool argIsCutout, int argIndex, out IPCB_CopperPolygon? argCopperPoly, out bool argIsCore, out bool argOutline, out float argm00, out float argm01, out float argm02, out float argm10, out float argm11, out float argm12, out float argm20, out float argm21, out float argm22, out int argLowZ, out int argHighZ, out IPCB_ColorID? argColorID) {
		pcb_geometrylayerdataIntf.Poly(argIsCutout, argIndex, out argCopperPoly, out argIsCore, out argOutline, out argm00, out argm01, out argm02, out argm10, out argm11, out argm12, out argm20, out argm21, out argm22, out argLowZ, out argHighZ, out argColorID);
	}
}
