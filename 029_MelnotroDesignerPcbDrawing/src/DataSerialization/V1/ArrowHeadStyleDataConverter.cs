/*
 * Maps arrow head styles between the model enum and the V1 data enum through a pair of plain
 * static methods, FromObject for writing and ToObject for reading, which are called by class name
 * rather than as extensions. Both switches list the same ten members and pair each with its
 * namesake, so a round trip keeps every listed style. Unlisted values fall back to FilledArrow in
 * both directions, so any style the switches do not name is saved and loaded as FilledArrow.
 */
using System.Runtime.CompilerServices;
using SharpDX;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Model;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class ArrowHeadStyleDataConverter
    {
        /// <summary>
        /// Adding a style to the model enum needs a matching case here and in ToObject; without one
        /// the new style is converted to FilledArrow with no error.
        /// </summary>
        public static ArrowHeadStyleData FromObject(ArrowHeadStyle obj)
        {
            switch (obj)
            {
                case ArrowHeadStyle.None:
                    return ArrowHeadStyleData.None;
        
                case ArrowHeadStyle.FilledArrow:
                    return ArrowHeadStyleData.FilledArrow;
        
                case ArrowHeadStyle.FilledCircle:
                    return ArrowHeadStyleData.FilledCircle;
        
                case ArrowHeadStyle.HollowArrow:
                    return ArrowHeadStyleData.HollowArrow;
        
                case ArrowHeadStyle.HollowCircle:
                    return ArrowHeadStyleData.HollowCircle;
        
                case ArrowHeadStyle.OpenArrow:
                    return ArrowHeadStyleData.OpenArrow;
        
                case ArrowHeadStyle.Slash:
                    return ArrowHeadStyleData.Slash;
        
                case ArrowHeadStyle.GostArrow:
                    return ArrowHeadStyleData.GostArrow;
        
                case ArrowHeadStyle.FilledArrowTopOnly:
                    return ArrowHeadStyleData.FilledArrowTopOnly;
        
                case ArrowHeadStyle.FilledArrowBottomOnly:
                    return ArrowHeadStyleData.FilledArrowBottomOnly;
        

                // The fallback is FilledArrow rather than None, even though None is the first
                // listed member.
                default:
                    return ArrowHeadStyleData.FilledArrow;
            }
        }
        
        public static ArrowHeadStyle ToObject(ArrowHeadStyleData data)
        {
            switch (data)
            {
                case ArrowHeadStyleData.None:
                    return ArrowHeadStyle.None;
        
                case ArrowHeadStyleData.FilledArrow:
                    return ArrowHeadStyle.FilledArrow;
        
                case ArrowHeadStyleData.FilledCircle:
                    return ArrowHeadStyle.FilledCircle;
        
                case ArrowHeadStyleData.HollowArrow:
                    return ArrowHeadStyle.HollowArrow;
        
                case ArrowHeadStyleData.HollowCircle:
                    return ArrowHeadStyle.HollowCircle;
        
                case ArrowHeadStyleData.OpenArrow:
                    return ArrowHeadStyle.OpenArrow;
        
                case ArrowHeadStyleData.Slash:
                    return ArrowHeadStyle.Slash;
        
                case ArrowHeadStyleData.GostArrow:
                    return ArrowHeadStyle.GostArrow;
        
                case ArrowHeadStyleData.FilledArrowTopOnly:
                    return ArrowHeadStyle.FilledArrowTopOnly;
        
                case ArrowHeadStyleData.FilledArrowBottomOnly:
                    return ArrowHeadStyle.FilledArrowBottomOnly;
        

                // Reading mirrors writing: unnamed data values load as FilledArrow.
                default:
                    return ArrowHeadStyle.FilledArrow;
            }
        }
    }
}
