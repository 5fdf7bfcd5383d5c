/*
 * Lets callers draw a component part to a metafile by passing the typed color mode and scale mode.
 * The extension method turns both enums into their integer values and forwards them, with the part
 * index and file name unchanged.
 */
using System;

namespace SCH
{
    public static class IComponentMetafilePainterHelper
    {
        public static void DrawToMetafile(this IComponentMetafilePainter componentmetafilepainterIntf, Int32 argPartIndex, TPaintColorMode argPaintColorMode, TPaintScaleMode argScaleMode, String argFileName)
        {
            Int32 inputArgPartIndex = argPartIndex;
            int inputArgPaintColorMode = (int)argPaintColorMode;
            int inputArgScaleMode = (int)argScaleMode;
            String inputArgFileName = argFileName;
            componentmetafilepainterIntf.DrawToMetafile(inputArgPartIndex, inputArgPaintColorMode, inputArgScaleMode, inputArgFileName);
        }
    }
}
