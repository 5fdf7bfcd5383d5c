/*
 * Gets and sets a no-ERC marker's orientation and symbol, sending each one as an integer and
 * casting the reported integers back.
 */
using DXP;
using Point = DXP.Point;

namespace SCH;

public static class ISch_NoERCHelper
{
    public static void SetOrientation(this ISch_NoERC sch_noercIntf, TRotationBy90 argRotationBy90)
    {
        int i = (int)argRotationBy90;
        sch_noercIntf.SetOrientation(i);
    }

    public static void SetSymbol(this ISch_NoERC sch_noercIntf, TNoERCSymbol argSymbol)
    {
        int i = (int)argSymbol;
        sch_noercIntf.SetSymbol(i);
    }

    /// <summary>
    /// Whatever integer the marker reports is cast and returned, with no range check.
    /// </summary>
    public static TRotationBy90 GetOrientation(this ISch_NoERC sch_noercIntf)
    {
        return (TRotationBy90)sch_noercIntf.Internal_GetOrientation();
    }

    public static TNoERCSymbol GetSymbol(this ISch_NoERC sch_noercIntf)
    {
        return (TNoERCSymbol)sch_noercIntf.Internal_GetSymbol();
    }
}
