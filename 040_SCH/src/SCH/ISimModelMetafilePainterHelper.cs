/*
 * Forwards a component and an implementation to the painter's SetSimImpl. DrawToMetafile receives
 * a part index, the color and scale modes cast to int, and a file name. Any order required between
 * the two calls is up to the painter.
 */
using DXP;

namespace SCH
{
    public static class ISimModelMetafilePainterHelper
    {
        public static void SetSimImpl(this ISimModelMetafilePainter simmodelmetafilepainterIntf, ISch_Component argComp, ISch_Implementation argSimImpl)
        {
            object argCompIntf = argComp;
            object argSimImplIntf = argSimImpl;
            simmodelmetafilepainterIntf.SetSimImpl(argCompIntf, argSimImplIntf);
        }

        public static void DrawToMetafile(this ISimModelMetafilePainter simmodelmetafilepainterIntf, int argPartIndex, TPaintColorMode argPaintColorMode, TPaintScaleMode argScaleMode, string argFileName)
        {
            int argPaintColorModeInt = (int)argPaintColorMode;
            int argScaleModeInt = (int)argScaleMode;
            simmodelmetafilepainterIntf.DrawToMetafile(argPartIndex, argPaintColorModeInt, argScaleModeInt, argFileName);
        }

    }
}
