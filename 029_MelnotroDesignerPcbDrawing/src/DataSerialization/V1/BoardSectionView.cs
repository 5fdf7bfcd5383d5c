/*
 * Converts two board section view settings between model and V1 data enums, each through a static
 * class with FromObject and ToObject that pair members of the same name. The two classes treat
 * unknown values differently: cutting line display mode falls back to Standard in both directions,
 * while positioning mode throws a plain Exception for anything but Horizontal or Vertical.
 */
using System;
using System.Runtime.CompilerServices;
using SharpDX;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Model;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class BoardSectionCuttingLineDisplayModeDataConverter
    {
        public static BoardSectionCuttingLineDisplayModeData FromObject(BoardSectionCuttingLineDisplayMode obj)
        {
            switch (obj)
            {
                case BoardSectionCuttingLineDisplayMode.Standard: return BoardSectionCuttingLineDisplayModeData.Standard;
                case BoardSectionCuttingLineDisplayMode.Alternative: return BoardSectionCuttingLineDisplayModeData.Alternative;
                // An unnamed cutting line mode is written as Standard, so loading it back gives
                // Standard and the original value is lost.
                default: return BoardSectionCuttingLineDisplayModeData.Standard;
            }
        }

        public static BoardSectionCuttingLineDisplayMode ToObject(BoardSectionCuttingLineDisplayModeData data)
        {
            switch (data)
            {
                case BoardSectionCuttingLineDisplayModeData.Standard: return BoardSectionCuttingLineDisplayMode.Standard;
                case BoardSectionCuttingLineDisplayModeData.Alternative: return BoardSectionCuttingLineDisplayMode.Alternative;
                default: return BoardSectionCuttingLineDisplayMode.Standard;
            }
        }
    }

    internal static class BoardSectionPositioningModeDataConverter
    {
        public static BoardSectionPositioningModeData FromObject(BoardSectionPositioningMode obj)
        {
            switch (obj)
            {
                case BoardSectionPositioningMode.Horizontal: return BoardSectionPositioningModeData.Horizontal;
                case BoardSectionPositioningMode.Vertical: return BoardSectionPositioningModeData.Vertical;
                // Positioning mode has no fallback; an unnamed value, such as one cast from an
                // integer, stops the conversion.
                default: throw new Exception();
            }
        }

        public static BoardSectionPositioningMode ToObject(BoardSectionPositioningModeData data)
        {
            switch (data)
            {
                case BoardSectionPositioningModeData.Horizontal: return BoardSectionPositioningMode.Horizontal;
                case BoardSectionPositioningModeData.Vertical: return BoardSectionPositioningMode.Vertical;
                default: throw new Exception();
            }
        }
    }
}
