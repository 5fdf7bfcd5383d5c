/*
 * Typed wrappers over IPainter. Rectangles and points are converted to DXP.IRect and DXP.IPoint on
 * the way in, and returned rectangles are wrapped in new Rect values. Enums travel as int, font
 * styles travel as a bitmask transport set, and primitives are widened to object. The Set methods
 * return the painter's own value without interpreting it.
 */
using DXP;

namespace SCH
{
    public static class IPainterHelper
    {
        public static Rect SetViewRect(this IPainter painterIntf, Rect argRect)
        {
            DXP.IRect argRectIntf = argRect;
            // The result is wrapped in a fresh Rect. If the painter returns something other than a
            // DXP.IRect, the as cast hands null to the constructor.
            return new Rect(painterIntf.Internal_SetViewRect(argRectIntf) as DXP.IRect);
        }

        public static Rect GetViewRect(this IPainter painterIntf)
        {
            return new Rect(painterIntf.Internal_GetViewRect() as DXP.IRect);
        }

        public static Rect SetClipRect(this IPainter painterIntf, Rect argRect)
        {
            DXP.IRect argRectIntf = argRect;
            return new Rect(painterIntf.Internal_SetClipRect(argRectIntf) as DXP.IRect);
        }

        public static Rect GetClipRect(this IPainter painterIntf)
        {
            return new Rect(painterIntf.Internal_GetClipRect() as DXP.IRect);
        }

        public static int SetPenColor(this IPainter painterIntf, int argColor)
        {
            // The color is an int copied as is; no channel packing or validation happens here.
            int argColorIntf = argColor;
            return painterIntf.Internal_SetPenColor(argColorIntf);
        }

        public static int GetPenColor(this IPainter painterIntf)
        {
            return painterIntf.Internal_GetPenColor();
        }

        public static TPenMode SetPenMode(this IPainter painterIntf, TPenMode argMode)
        {
            // The enum is cast to int going in, and the returned int is cast back to TPenMode.
            // Neither value is checked against the named members.
            int argModeInt = (int)argMode;
            return (TPenMode) painterIntf.Internal_SetPenMode(argModeInt);
        }

        public static int SetBrushColor(this IPainter painterIntf, int argColor)
        {
            int argColorIntf = argColor;
            return painterIntf.Internal_SetBrushColor(argColorIntf);
        }

        public static int GetBrushColor(this IPainter painterIntf)
        {
            return painterIntf.Internal_GetBrushColor();
        }

        public static int SetFontColor(this IPainter painterIntf, int argColor)
        {
            int argColorIntf = argColor;
            return painterIntf.Internal_SetFontColor(argColorIntf);
        }

        public static TFontStyleSet SetFontStyle(this IPainter painterIntf, TFontStyleSet argStyle)
        {
            // SetHelper packs the set into a mask, which is wrapped in a TransportSet. The
            // painter's reply is unpacked by the same helper with the same width argument, and
            // that argument must stay identical on both sides for the round trip to match.
            DXP.ITransportSet argStyleTransportSet = new TransportSet(DXP.SetHelper<TFontStyle>.GetSetMask(argStyle, 4));
            return new TFontStyleSet(SetHelper<TFontStyle>.GetEnumSet(painterIntf.Internal_SetFontStyle(argStyleTransportSet), 4));
        }

        public static void Export_ToScreen_Paint(this IPainter painterIntf, IPrimitive argPrimitive)
        {
            object argPrimitiveIntf = argPrimitive;
            painterIntf.Export_ToScreen_Paint(argPrimitiveIntf);
        }

        public static void Export_ToScreen_Update(this IPainter painterIntf, IPrimitive argPrimitive, double argNewXPlotValue)
        {
            object argPrimitiveIntf = argPrimitive;
            painterIntf.Export_ToScreen_Update(argPrimitiveIntf, argNewXPlotValue);
        }

        public static void Export_ToScreen_HighLight(this IPainter painterIntf, IPrimitive argPrimitive, bool argHide)
        {
            object argPrimitiveIntf = argPrimitive;
            painterIntf.Export_ToScreen_HighLight(argPrimitiveIntf, argHide);
        }

        /// <summary>
        /// argPenStyle is passed as a raw ushort, and its meaning is left to the painter.
        /// </summary>
        public static void DrawRect(this IPainter painterIntf, Rect argRect, ushort argPenStyle)
        {
            DXP.IRect argRectIntf = argRect;
            painterIntf.DrawRect(argRectIntf, argPenStyle);
        }

        public static void DoCircle(this IPainter painterIntf, DXP.Point argTopLeft, int argDiameter)
        {
            DXP.IPoint argTopLeftIntf = argTopLeft;
            painterIntf.DoCircle(argTopLeftIntf, argDiameter);
        }

        public static void DrawWaveScrollArrow(this IPainter painterIntf, Rect argR, TScrollArrowDirection argDir, bool argHiLight)
        {
            // The Rect and the direction are converted to the interface's IRect and int forms,
            // while argHiLight passes through as a bool.
            DXP.IRect argRIntf = argR;
            int argDirInt = (int)argDir;
            painterIntf.DrawWaveScrollArrow(argRIntf, argDirInt, argHiLight);
        }

        public static void DoFillRect(this IPainter painterIntf, Rect argRect)
        {
            DXP.IRect argRectIntf = argRect;
            painterIntf.DoFillRect(argRectIntf);
        }

        public static void DrawSelectionButton(this IPainter painterIntf, Rect argRect, bool argSelected)
        {
            DXP.IRect argRectIntf = argRect;
            painterIntf.DrawSelectionButton(argRectIntf, argSelected);
        }

    }
}
