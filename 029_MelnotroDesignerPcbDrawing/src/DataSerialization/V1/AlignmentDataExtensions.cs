/*
 * Translates the vertical and horizontal alignment enums between the contract model and the V1
 * serialized data form, in both directions, as extension methods. Each direction is a switch that
 * maps every member to the member of the same name, so a value written with ToData and read back
 * with ToObject comes back unchanged for each named member. Any other underlying value, such as an
 * integer cast into the enum, falls back to Top or Left instead of throwing, so alignment
 * conversion never fails.
 */
using System.Runtime.CompilerServices;
using SharpDX;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Model;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class AlignmentDataExtensions 
    {
        /// <summary>
        /// Called as alignment.ToData() on the model value, and pairs with the ToObject below for
        /// reading.
        /// </summary>
        public static VerticalAlignmentData ToData(this VerticalAlignment source)
        {
            switch (source)
            {
                case VerticalAlignment.Top:
                     return VerticalAlignmentData.Top;


                case VerticalAlignment.Center:
                     return VerticalAlignmentData.Center;


                case VerticalAlignment.Bottom:
                     return VerticalAlignmentData.Bottom;

                // An unnamed vertical value is written as Top, so the original number does not
                // survive a round trip.
                default:
                     return VerticalAlignmentData.Top;
            }
        }
        
        public static VerticalAlignment ToObject(this VerticalAlignmentData source)
        {
            switch (source)
            {
                case VerticalAlignmentData.Top:
                     return VerticalAlignment.Top;


                case VerticalAlignmentData.Center:
                     return VerticalAlignment.Center;


                case VerticalAlignmentData.Bottom:
                     return VerticalAlignment.Bottom;

                default:
                     return VerticalAlignment.Top;
            }
        }
        
        public static HorizontalAlignmentData ToData(this HorizontalAlignment source)
        {
            switch (source)
            {
                case HorizontalAlignment.Left:
                     return HorizontalAlignmentData.Left;


                case HorizontalAlignment.Center:
                     return HorizontalAlignmentData.Center;


                case HorizontalAlignment.Right:
                     return HorizontalAlignmentData.Right;

                // Unnamed horizontal values are written as Left, in the same way as the vertical
                // fallback to Top.
                default:
                     return HorizontalAlignmentData.Left;
            }
        }
        
        public static HorizontalAlignment ToObject(this HorizontalAlignmentData source)
        {
            switch (source)
            {
                case HorizontalAlignmentData.Left:
                     return HorizontalAlignment.Left;


                case HorizontalAlignmentData.Center:
                     return HorizontalAlignment.Center;


                case HorizontalAlignmentData.Right:
                     return HorizontalAlignment.Right;

                default:
                     return HorizontalAlignment.Left;
            }
        }
        
    }
}
