/*
 * Converts the board primitive kind, one of eight members from Arc to Via, between the model enum
 * and the V1 data enum, with static FromObject and ToObject methods that map each member to the
 * one of the same name. Neither method has a fallback: an unlisted value throws a plain Exception,
 * so a primitive kind unknown to this mapping can be neither written nor read.
 */
using System;
using System.Runtime.CompilerServices;
using SharpDX;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Model;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class BoardPrimitiveTypeDataConverter
    {
        public static BoardPrimitiveTypeData FromObject(BoardPrimitiveType obj)
        {
            switch (obj)
            {
                case BoardPrimitiveType.Arc: return BoardPrimitiveTypeData.Arc;
                case BoardPrimitiveType.Fill: return BoardPrimitiveTypeData.Fill;
                case BoardPrimitiveType.Pad: return BoardPrimitiveTypeData.Pad;
                case BoardPrimitiveType.Poly: return BoardPrimitiveTypeData.Poly;
                case BoardPrimitiveType.Region: return BoardPrimitiveTypeData.Region;
                case BoardPrimitiveType.Text: return BoardPrimitiveTypeData.Text;
                case BoardPrimitiveType.Track: return BoardPrimitiveTypeData.Track;
                case BoardPrimitiveType.Via: return BoardPrimitiveTypeData.Via;
                // A kind added to the model enum without a case here makes FromObject throw for
                // that kind.
                default: throw new Exception();
            }
        }

        public static BoardPrimitiveType ToObject(BoardPrimitiveTypeData data)
        {
            switch (data)
            {
                case BoardPrimitiveTypeData.Arc: return BoardPrimitiveType.Arc;
                case BoardPrimitiveTypeData.Fill: return BoardPrimitiveType.Fill;
                case BoardPrimitiveTypeData.Pad: return BoardPrimitiveType.Pad;
                case BoardPrimitiveTypeData.Poly: return BoardPrimitiveType.Poly;
                case BoardPrimitiveTypeData.Region: return BoardPrimitiveType.Region;
                case BoardPrimitiveTypeData.Text: return BoardPrimitiveType.Text;
                case BoardPrimitiveTypeData.Track: return BoardPrimitiveType.Track;
                case BoardPrimitiveTypeData.Via: return BoardPrimitiveType.Via;
                // Reading is equally strict.
                default: throw new Exception();
            }
        }
    }
}
