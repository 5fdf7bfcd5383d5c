/*
 * Returns the embedded font handle as a UIntPtr, converting the untyped value through
 * UIntPtrHelper.FromObject.
 */
using System;

namespace PCB
{
    public static class IPCB_TTFontDataHelper
    {
        public static UIntPtr GetState_EmbeddedFontHandle(this IPCB_TTFontData pcb_ttfontdataIntf)
        {
            return UIntPtrHelper.FromObject(pcb_ttfontdataIntf.Internal_GetState_EmbeddedFontHandle());
        }
    }
}
