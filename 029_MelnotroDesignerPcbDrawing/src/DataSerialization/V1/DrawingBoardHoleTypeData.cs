/*
 * Maps a drawing board hole between its contract type and the V1 data enum, where Pad is stored as
 * 0 and Via as 1. The two methods are plain static calls rather than extensions, invoked as
 * DrawingBoardHoleTypeDataConverter.FromObject(value). Each throws a plain Exception for anything
 * other than Pad or Via.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    public enum DrawingBoardHoleTypeData
    {
        Pad = 0,
        Via = 1,
    }

    internal static class DrawingBoardHoleTypeDataConverter
    {
        public static DrawingBoardHoleTypeData FromObject(DrawingBoardHoleType obj)
        {
            if (obj == DrawingBoardHoleType.Pad)
            {
                return DrawingBoardHoleTypeData.Pad;
            }

            if (obj == DrawingBoardHoleType.Via)
            {
                return DrawingBoardHoleTypeData.Via;
            }

            throw new Exception();
        }

        public static DrawingBoardHoleType ToObject(DrawingBoardHoleTypeData data)
        {
            if (data == DrawingBoardHoleTypeData.Pad)
            {
                return DrawingBoardHoleType.Pad;
            }

            if (data == DrawingBoardHoleTypeData.Via)
            {
                return DrawingBoardHoleType.Via;
            }

            throw new Exception();
        }
    }
}
