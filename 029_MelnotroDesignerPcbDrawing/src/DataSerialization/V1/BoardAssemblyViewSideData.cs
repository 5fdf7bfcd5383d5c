/*
 * Converts the board assembly view side between the contract enum and the V1 serialization enum,
 * in both directions. FromObject maps each of the six contract sides to the data member of the
 * same name, and ToObject does the reverse, so a round trip returns the starting side. Both are
 * extension methods. Both throw a plain Exception for any value outside the six named members, so
 * an undefined integer cast into either enum fails the conversion instead of getting a default.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// The explicit numbers fix each side's underlying value, so code that keeps the integer still
    /// reads the same side if the members are reordered.
    /// </summary>
    internal enum BoardAssemblyViewSideData
    {
        Top = 0,
        Bottom = 1,
        Left = 2,
        Right = 3,
        Front = 4,
        Back = 5,
    }

    internal static class BoardAssemblyViewSideDataConverter
    {
        public static BoardAssemblyViewSideData FromObject(this BoardAssemblyViewSide obj)
        {
            if (obj == BoardAssemblyViewSide.Top)
            {
                return BoardAssemblyViewSideData.Top;
            }

            if (obj == BoardAssemblyViewSide.Bottom)
            {
                return BoardAssemblyViewSideData.Bottom;
            }

            if (obj == BoardAssemblyViewSide.Left)
            {
                return BoardAssemblyViewSideData.Left;
            }

            if (obj == BoardAssemblyViewSide.Right)
            {
                return BoardAssemblyViewSideData.Right;
            }

            if (obj == BoardAssemblyViewSide.Front)
            {
                return BoardAssemblyViewSideData.Front;
            }

            if (obj == BoardAssemblyViewSide.Back)
            {
                return BoardAssemblyViewSideData.Back;
            }

            throw new Exception();
        }

        public static BoardAssemblyViewSide ToObject(this BoardAssemblyViewSideData data)
        {
            if (data == BoardAssemblyViewSideData.Top)
            {
                return BoardAssemblyViewSide.Top;
            }

            if (data == BoardAssemblyViewSideData.Bottom)
            {
                return BoardAssemblyViewSide.Bottom;
            }

            if (data == BoardAssemblyViewSideData.Left)
            {
                return BoardAssemblyViewSide.Left;
            }

            if (data == BoardAssemblyViewSideData.Right)
            {
                return BoardAssemblyViewSide.Right;
            }

            if (data == BoardAssemblyViewSideData.Front)
            {
                return BoardAssemblyViewSide.Front;
            }

            if (data == BoardAssemblyViewSideData.Back)
            {
                return BoardAssemblyViewSide.Back;
            }

            throw new Exception();
        }
    }
}
