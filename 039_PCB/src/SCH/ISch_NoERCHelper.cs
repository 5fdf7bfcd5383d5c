/*
 * Typed access to a No-ERC marker's orientation and symbol. Each setter casts its enum,
 * TRotationBy90 or TNoERCSymbol, to int for the marker, and each getter casts the Internal_ int
 * back to the same enum.
 */
using EDP;
using DXP;



namespace SCH
{
    /// <summary class="shared">
    /// Helper interface on top of ISch_NoERC.
    /// </summary>
    public static class ISch_NoERCHelper
    {
        public static void SetOrientation(this ISch_NoERC sch_noercIntf, TRotationBy90 argRotationBy90)
        {
            int arg1 = (int)argRotationBy90;
            
            sch_noercIntf.SetOrientation(arg1);
        }
        public static void SetSymbol(this ISch_NoERC sch_noercIntf, TNoERCSymbol argSymbol)
        {
            int arg1 = (int)argSymbol;
            
            sch_noercIntf.SetSymbol(arg1);
        }
        public static TRotationBy90 GetOrientation(this ISch_NoERC sch_noercIntf)
        {
            int Data = sch_noercIntf.Internal_GetOrientation();
            // The int is not checked, so an out-of-range number still comes back as a
            // TRotationBy90 value.
            return (TRotationBy90)Data;
        }
        public static TNoERCSymbol GetSymbol(this ISch_NoERC sch_noercIntf)
        {
            int Data = sch_noercIntf.Internal_GetSymbol();
            return (TNoERCSymbol)Data;
        }
    }
}
