/*
 * Fetches font data by index argI from an IPCB_TTFontsCache, returning it as IPCB_TTFontData, or
 * null if the object is of another type.
 */
using System.Windows.Forms;

namespace PCB
{
    /// <summary>
    /// Helper functions for internal use
    /// </summary>
    public static class IPCB_TTFontsCacheHelper
    {
      public static IPCB_TTFontData GetState_Font(this IPCB_TTFontsCache pcb_ttfontscacheIntf,  int argI)
      {
        var impl = pcb_ttfontscacheIntf.Internal_GetState_Font(argI);
        return impl as IPCB_TTFontData;
      }

    }
}
