/*
 * Converts between System.Drawing colours and packed uint colours that keep red in the low byte
 * (0xAABBGGRR), supplies default layer colours, and compares colours channel by channel within a
 * tolerance. The converters swap red and blue bytes so packed values round-trip, and
 * GetColorForModel falls back to a layer-kind default when a model has no colour.
 */
using System.Drawing;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Core.Utils
{
    public static class ColorUtils
    {
        public const byte ColorChannelEpsilon = 2;
        /// <summary>
        /// 0xFF50C0E0 gives R=0xE0, G=0xC0, B=0x50 at opacity 255; the top byte is dropped.
        /// </summary>
        public static Color DefaultCopperColor => GetColorFromRgb(DefaultCopperColorUint);
        public static uint DefaultCopperColorUint => 0xFF50C0E0; // 0xAABBGGRR   
        public static Color DefaultSolderColor => GetColorFromArgb(DefaultSolderColorUint);
        public static uint DefaultSolderColorUint => 0xCC634A33; /// 0xAABBGGRR      
        public static Color DefaultLayerFallbackColor => Color.White;

        /// <param name="color">0xBBGGRR for RGB</param>
        public static Color GetColorFromRgb(uint color, byte opacity = 255)
        {
            // FromArgb reads the int as 0xAARRGGBB, so the low byte lands in B; the next line
            // swaps R and B back.
            var rgb = Color.FromArgb((int)color);
            return Color.FromArgb(opacity, rgb.B, rgb.G, rgb.R);
        }

        /// <summary>
        /// Colour a layer model is drawn in (decals, copper bodies): the model's own colour (0xBBGGRR) at its
        /// opacity when it has one, else the layer kind's default: solder mask, silkscreen (white), copper.
        /// </summary>
        public static Color GetColorForModel(this BoardCopperLayer layer, Board3dBodyModelData model, IErrorHandlingService errorHandlingService)
        {
            if (model?.Color != null)
            {
                // A missing opacity means 1; 0.5 gives 127.5, which Math.Round rounds to even,
                // 128.
                return GetColorFromRgb(model.Color.Value, (byte)System.Math.Round(255 * (model.Opacity ?? 1f)));
            }
            errorHandlingService?.Logger?.Debug($"Layer '{layer?.Name}' model has no colour; the layer's default is used.");
            // Solder is tested before silkscreen; a null layer gets the copper colour.
            if (layer != null && BoardCopperLayer.IsSolder(layer.PlatformLayerID))
            {
                return DefaultSolderColor;
            }
            if (layer != null && BoardCopperLayer.IsSilkscreen(layer.PlatformLayerID))
            {
                return DefaultLayerFallbackColor;
            }
            return DefaultCopperColor;
        }

        /// <param name="color">0xAABBGGRR for ARGB</param>
        public static Color GetColorFromArgb(uint color)
        {
            var argb = Color.FromArgb((int)color);
            return Color.FromArgb(argb.A, argb.B, argb.G, argb.R);
        }

        /// <summary>
        /// Inverse of GetColorFromArgb, e.g. A=0xCC, R=0x33, G=0x4A, B=0x63 packs to 0xCC634A33.
        /// </summary>
        public static int GetColorAdFormat(Color color) => Color.FromArgb(color.A, color.B, color.G, color.R).ToArgb();

        public static bool AreRgbColorsClose(uint color1, uint color2, int epsilon = ColorChannelEpsilon)
        {
            // Both colours get opacity 255, so only RGB decides.
            var color1Rgba = GetColorFromRgb(color1);
            var color2Rgba = GetColorFromRgb(color2);
            return AreArgbColorsClose(color1Rgba, color2Rgba, epsilon);
        }
        /// <summary>
        /// All four channels must pass with the same epsilon.
        /// </summary>
        public static bool AreArgbColorsClose(Color color1, Color color2, int epsilon = ColorChannelEpsilon) =>
            MathUtilities.AreClose(color1.R, color2.R, epsilon) &&
            MathUtilities.AreClose(color1.G, color2.G, epsilon) &&
            MathUtilities.AreClose(color1.B, color2.B, epsilon) &&
            MathUtilities.AreClose(color1.A, color2.A, epsilon);
    }
}
