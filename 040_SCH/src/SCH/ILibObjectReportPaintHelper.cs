/*
 * Paints the preview at argIndex to the file argFileName through ILibObjectReportPaint, first
 * converting the colour mode and scale mode enums to int.
 */
namespace SCH
{
  public static class ILibObjectReportPaintHelper
  {
    public static void PaintPreviewToMetafile(this ILibObjectReportPaint libobjectreportpaintIntf, int argIndex, string argFileName, TPaintColorMode argPaintColorMode, TPaintScaleMode argPaintScaleMode)
    {
      int _argPaintColorMode = (int) argPaintColorMode;
      int _argPaintScaleMode = (int) argPaintScaleMode;
      libobjectreportpaintIntf.PaintPreviewToMetafile(argIndex, argFileName, _argPaintColorMode, _argPaintScaleMode);
    }
  } // of ILibObjectReportPaintHelper

} // of namespace SCH
