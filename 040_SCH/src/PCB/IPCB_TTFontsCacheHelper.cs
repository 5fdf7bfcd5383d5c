/*
 * Looks up cached font data by index, narrowing the result to IPCB_TTFontData with as.
 */
namespace PCB
{
    public static class IPCB_TTFontsCacheHelper
    {
        public static IPCB_TTFontData GetState_Font(this IPCB_TTFontsCache pcb_ttfontscacheIntf, int argI)
        {
            return pcb_ttfontscacheIntf.Internal_GetState_Font(argI) as IPCB_TTFontData;
        }
    }
}
