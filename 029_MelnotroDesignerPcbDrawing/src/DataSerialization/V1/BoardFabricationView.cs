/*
 * Converts three board fabrication view settings, drawing mode, polygon fill mode and board side,
 * between the model enums and the V1 data enums. Each setting has a static class with FromObject
 * for writing and ToObject for reading, called by class name, and each switch pairs members of the
 * same name. In each of the six methods a value outside the listed members throws a plain
 * Exception with no message, so an unknown setting aborts the conversion instead of falling back
 * to a default.
 */
using System;
using System.Runtime.CompilerServices;
using SharpDX;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Model;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// Drawing mode has two members, Full and Simplified; a new model member needs a case in both
    /// methods or conversion throws.
    /// </summary>
    internal static class BoardFabricationViewDrawingModeDataConverter
    {
        public static BoardFabricationViewDrawingModeData FromObject(BoardFabricationViewDrawingMode obj)
        {
            switch (obj)
            {
                case BoardFabricationViewDrawingMode.Full: return BoardFabricationViewDrawingModeData.Full;
                case BoardFabricationViewDrawingMode.Simplified: return BoardFabricationViewDrawingModeData.Simplified;
                default: throw new Exception();
            }
        }

        public static BoardFabricationViewDrawingMode ToObject(BoardFabricationViewDrawingModeData data)
        {
            switch (data)
            {
                case BoardFabricationViewDrawingModeData.Full: return BoardFabricationViewDrawingMode.Full;
                case BoardFabricationViewDrawingModeData.Simplified: return BoardFabricationViewDrawingMode.Simplified;
                default: throw new Exception();
            }
        }
    }

    internal static class BoardFabricationViewPolygonFillModeDataConverter
    {
        public static BoardFabricationViewPolygonFillModeData FromObject(BoardFabricationViewPolygonFillMode obj)
        {
            switch (obj)
            {
                case BoardFabricationViewPolygonFillMode.Filled: return BoardFabricationViewPolygonFillModeData.Filled;
                case BoardFabricationViewPolygonFillMode.Hatched: return BoardFabricationViewPolygonFillModeData.Hatched;
                case BoardFabricationViewPolygonFillMode.Outline: return BoardFabricationViewPolygonFillModeData.Outline;
                // The Exception carries no message or value, so the caller gets no hint of which
                // fill mode failed.
                default: throw new Exception();
            }
        }

        public static BoardFabricationViewPolygonFillMode ToObject(BoardFabricationViewPolygonFillModeData data)
        {
            switch (data)
            {
                case BoardFabricationViewPolygonFillModeData.Filled: return BoardFabricationViewPolygonFillMode.Filled;
                case BoardFabricationViewPolygonFillModeData.Hatched: return BoardFabricationViewPolygonFillMode.Hatched;
                case BoardFabricationViewPolygonFillModeData.Outline: return BoardFabricationViewPolygonFillMode.Outline;
                default: throw new Exception();
            }
        }
    }

    /// <summary>
    /// Maps the same Top and Bottom pair as BoardSideDataConverter but between the fabrication
    /// view's own side enums, and it is called statically rather than as an extension.
    /// </summary>
    internal static class BoardFabricationViewSideDataConverter
    {
        public static BoardFabricationViewSideData FromObject(BoardFabricationViewSide obj)
        {
            switch (obj)
            {
                case BoardFabricationViewSide.Top: return BoardFabricationViewSideData.Top;
                case BoardFabricationViewSide.Bottom: return BoardFabricationViewSideData.Bottom;
                default: throw new Exception();
            }
        }

        public static BoardFabricationViewSide ToObject(BoardFabricationViewSideData data)
        {
            switch (data)
            {
                case BoardFabricationViewSideData.Top: return BoardFabricationViewSide.Top;
                case BoardFabricationViewSideData.Bottom: return BoardFabricationViewSide.Bottom;
                default: throw new Exception();
            }
        }
    }
}
