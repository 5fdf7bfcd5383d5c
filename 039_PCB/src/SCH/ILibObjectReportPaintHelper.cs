/*
 * Converts the color and scale mode enums to their underlying ints and forwards them, with the
 * index and file name unchanged, to PaintPreviewToMetafile.
 */
using SCH;
using System;

namespace SCH
{

    public static class ILibObjectReportPaintHelper
    {
        public static void PaintPreviewToMetafile(this ILibObjectReportPaint libobjectreportpaintIntf, System.Int32 argIndex, System.String argFileName, TPaintColorMode argPaintColorMode, TPaintScaleMode argPaintScaleMode)
        {
            int paintColorMode = (int)(argPaintColorMode);
            int paintScaleMode = (int)(argPaintScaleMode);
            libobjectreportpaintIntf.PaintPreviewToMetafile(argIndex, argFileName, paintColorMode, paintScaleMode);
        }// PaintPreviewToMetafile()
    }
}
