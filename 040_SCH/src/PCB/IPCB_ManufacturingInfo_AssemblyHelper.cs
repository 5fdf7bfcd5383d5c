/*
 * Assembly statistics queried by enum: counts per package kind and pitch values. Each enum is
 * passed down as its underlying integer, and the integer result is returned unchanged.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_ManufacturingInfo_AssemblyHelper
    {
        public static int GetAssemblyPackageKindCount(this IPCB_ManufacturingInfo_Assembly pcb_manufacturinginfo_assemblyIntf /* this */, TAssemblyPackageKind argPackageKind)
        {
            var argPackageKind_Convert = (int)argPackageKind;
            return pcb_manufacturinginfo_assemblyIntf.GetAssemblyPackageKindCount(argPackageKind_Convert);
        }

        /// <summary>
        /// No unit conversion is applied to the returned pitch.
        /// </summary>
        public static int GetAssemblyPitch(this IPCB_ManufacturingInfo_Assembly pcb_manufacturinginfo_assemblyIntf /* this */, TAssemblyPitchKind argPitchKind)
        {
            var argPitchKind_Convert = (int)argPitchKind;
            return pcb_manufacturinginfo_assemblyIntf.GetAssemblyPitch(argPitchKind_Convert);
        }

    }
}
