/*
 * Maps BoardSide between the model and V1 data enums as ToData and ToObject extension methods,
 * pairing Top and Bottom by name.
 */
using System;
using SharpDX;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Model;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class BoardSideDataConverter
    {
        public static BoardSideData ToData(this BoardSide obj)
        {
            switch (obj)
            {
                case BoardSide.Top: return BoardSideData.Top;
                case BoardSide.Bottom: return BoardSideData.Bottom;
                // Anything but Top or Bottom throws a plain Exception, in both directions.
                default: throw new Exception();
            }
        }

        public static BoardSide ToObject(this BoardSideData data)
        {
            switch (data)
            {
                case BoardSideData.Top: return BoardSide.Top;
                case BoardSideData.Bottom: return BoardSide.Bottom;
                default: throw new Exception();
            }
        }
    }
}
