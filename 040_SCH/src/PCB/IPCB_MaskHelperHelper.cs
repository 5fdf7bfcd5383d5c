/*
 * Builds a mask polygon from a signal-layer polygon and an expansion. The source goes in as a
 * plain object, and the success flag and the out polygon come back unchanged.
 */
namespace PCB
{
    public static class IPCB_MaskHelperHelper
    {
        public static bool GenerateMaskPolygon(this IPCB_MaskHelper pcb_maskhelperIntf, IPCB_GeometricPolygon argSignalLayerPolygon, int argMaskExpansion, out IPCB_GeometricPolygon argMaskPolygon)
        {
            object argSignalLayerPolygon_Ignored = argSignalLayerPolygon;

            return pcb_maskhelperIntf.GenerateMaskPolygon(argSignalLayerPolygon_Ignored, argMaskExpansion, out argMaskPolygon);
        }
    }
}
