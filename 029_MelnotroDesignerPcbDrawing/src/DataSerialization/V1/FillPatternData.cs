/*
 * Maps fill patterns between the contract enum and the internal V1 data enum, where Solid, Ansi31
 * and Ansi37 are stored as 0, 1 and 2. FromObject and ToObject are plain static methods that test
 * each pattern in turn. Each throws a plain Exception for any other value, so an unknown fill
 * pattern is rejected in either direction.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal enum FillPatternData
    {
        Solid = 0,
        Ansi31 = 1,
        Ansi37 = 2,
    }

    internal static class FillPatternDataConverter
    {
        public static FillPatternData FromObject(FillPattern obj)
        {
            if (obj == FillPattern.Solid)
            {
                return FillPatternData.Solid;
            }

            if (obj == FillPattern.Ansi31)
            {
                return FillPatternData.Ansi31;
            }

            if (obj == FillPattern.Ansi37)
            {
                return FillPatternData.Ansi37;
            }

            throw new Exception();
        }

        public static FillPattern ToObject(FillPatternData data)
        {
            if (data == FillPatternData.Solid)
            {
                return FillPattern.Solid;
            }

            if (data == FillPatternData.Ansi31)
            {
                return FillPattern.Ansi31;
            }

            if (data == FillPatternData.Ansi37)
            {
                return FillPattern.Ansi37;
            }

            throw new Exception();
        }
    }
}
