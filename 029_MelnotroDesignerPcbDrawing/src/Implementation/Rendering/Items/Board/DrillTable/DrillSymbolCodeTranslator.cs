/*
 * Maps a PCB drill symbol code to the internal symbol code. Codes 0 to 14 follow the fixed table
 * in the switch, negative codes give null, and codes from 15 up become letters passed to
 * DrillSymbolHelper.GetCode: 15 as 'A', 16 as 'B' and so on.
 */
using System;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.DrillTable
{
    /// <summary> Translator for drill hole symbol code </summary>
    internal static class DrillSymbolCodeTranslator
    {
        /// <summary>
        /// Members take the values 0 to 14 in declaration order, so reordering or adding members
        /// changes both the switch mapping and PcbCodeCount.
        /// </summary>
        enum PcbHoleSymbol
        {
            DrawingSquare = 0,
            DrawingCircle,
            DrawingTriangle,
            Drawing6Star,
            Drawing4Star,
            DrawingCross,
            DrawingX,
            DrawingDiamond,
            DrawingSquareA,
            DrawingCircleA,
            DrawingTriangleA,
            Drawing6StarA,
            Drawing4StarA,
            DrawingCrossA,
            DrawingXA
        }

        /// <summary>
        /// Counts the enum's members, 15, which is also the first code mapped to a letter.
        /// </summary>
        private static readonly int PcbCodeCount = Enum.GetValues(typeof(PcbHoleSymbol)).Length;

        /// <summary> Convert a PCB drill symbol code to the internal symbol code equivalent </summary>
        internal static int? ToInternal(int pcbCode)
        {
            if (pcbCode < 0)
                return null;

            // Any non-negative int can be cast; values outside the enum reach the default branch.
            switch ((PcbHoleSymbol)pcbCode)
            {
                case PcbHoleSymbol.DrawingSquare:
                    return 0;

                case PcbHoleSymbol.DrawingCircle:
                    return 1;

                case PcbHoleSymbol.DrawingTriangle:
                    return 9;

                case PcbHoleSymbol.Drawing6Star:
                    return 7;

                case PcbHoleSymbol.Drawing4Star:
                    return 5;

                case PcbHoleSymbol.DrawingCross:
                    return 4;

                case PcbHoleSymbol.DrawingX:
                    return 3;

                case PcbHoleSymbol.DrawingDiamond:
                    return 2;

                case PcbHoleSymbol.DrawingSquareA:
                    return 10;

                case PcbHoleSymbol.DrawingCircleA:
                    return 11;

                case PcbHoleSymbol.DrawingTriangleA:
                    return 19;

                case PcbHoleSymbol.Drawing6StarA:
                    return 17;

                case PcbHoleSymbol.Drawing4StarA:
                    return 15;

                case PcbHoleSymbol.DrawingCrossA:
                    return 14;

                case PcbHoleSymbol.DrawingXA:
                    return 13;

                default:
                    // For example, 17 gives 'A' + 17 - 15 = 'C'.
                    return DrillSymbolHelper.GetCode((char)('A' + pcbCode - PcbCodeCount));
            }
        }
    }
}
