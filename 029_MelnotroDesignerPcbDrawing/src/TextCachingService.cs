/*
 * Caches formatted text layouts keyed by text, colour, font, width and height limits and
 * alignment, and measures text by reusing one layout per family at a fixed size. GetFormattedText
 * normalises its inputs, looks up the key and builds a FormattedTextWrapper only on a miss.
 * GetFormattedTextSize routes every measurement through it at size 10 and scales the result back.
 * Cached layouts stay alive until ClearCache disposes them all.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Text;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(ITextCachingService))]
    public class TextCachingService : ITextCachingService
    {
        /// <summary>
        /// Grows with every distinct key; only ClearCache empties it.
        /// </summary>
        Dictionary<FormattedTextKey, IFormattedText> formattedTextCache;
        
        /// <summary>
        /// Handed to every new FormattedTextWrapper; set by MEF composition.
        /// </summary>
        [Import]
        IComponentCompositionService componentCompositionService;

        /// <summary>
        /// Reference size for measuring; requested sizes are scaled to and from it.
        /// </summary>
        public double DefaultMeasureFontSize { get; } = 10;
        public System.Windows.Media.Color DefaultMeasureFontColor { get; } = System.Windows.Media.Colors.Black;

        public TextCachingService()
        {
            formattedTextCache = new Dictionary<FormattedTextKey, IFormattedText>();
        }

        struct FormattedTextKey
        {
            public string Text { get; set; }
            public System.Windows.Media.Color Color { get; set; }
            public FontStyle Font { get; set; }
            public double? MaxWidth { get; set; }            
            public double? MaxHeight { get; set; }
            public HorizontalAlignment HorizontalAlignment { get; set; }

            public override bool Equals(object other)
            {
                if (other == null)
                    return false;
                var otherKey = (FormattedTextKey)other;

                if (Color != otherKey.Color)
                    return false;
                if (Text != otherKey.Text)
                    return false;
                if (Font != otherKey.Font)
                    return false;
                if (MaxWidth != otherKey.MaxWidth)
                    return false;
                if (MaxHeight != otherKey.MaxHeight)
                    return false;
                if (HorizontalAlignment != otherKey.HorizontalAlignment)
                    return false;

                return true;
            }            

            public override int GetHashCode()
            {
                // Text is never null here because GetFormattedText replaces null with an empty
                // string before building a key. The height hash is multiplied by 100000 so that an
                // equal width and height do not cancel each other under XOR.
                int hash = Color.GetHashCode() ^ Text.GetHashCode() ^ Font.GetHashCode() ^ HorizontalAlignment.GetHashCode();
                
                if (MaxWidth.HasValue)
                    hash ^= MaxWidth.GetHashCode();
                
                if (MaxHeight.HasValue)
                    hash ^= MaxHeight.GetHashCode() * 100000;

                return hash;
            }

            /// <summary>
            /// Debug text with the text and colour, then the font and limits only when present;
            /// alignment is left out.
            /// </summary>
            public override string ToString()
            {
                StringBuilder str = new StringBuilder($"{Text} " + Color.ToString());
                if (Font != null)
                    str.AppendFormat($" {Font.FamilyName} {Font.Size} {Font.Decorations}");

                if (MaxWidth != null)
                    str.AppendFormat($" {MaxWidth}");

                if (MaxHeight != null)
                    str.AppendFormat($" {MaxHeight}");

                return str.ToString();
            }
        }


        /// <summary>
        /// Keeps only the family: the size becomes 10 and decorations are dropped, so every size
        /// and style of one family shares a measurement layout for the same text.
        /// </summary>
        public FontStyle GetMeasureFontStyle(FontStyle font)
        {
            return new FontStyle(font.FamilyName, DefaultMeasureFontSize, FontDecorationFlags.None);      
        }

        public System.Windows.Size GetFormattedTextSize(string text, FontStyle font, 
            HorizontalAlignment horizontalAlignment = HorizontalAlignment.Left,
            double? maxTextWidth = null, double? maxTextHeight = null)
        {
            var modifiedFontStyle = GetMeasureFontStyle(font);

            // E.g. a 20-point font gives scale 2, so a width limit of 100 is measured as 50 at
            // size 10, and a layout 40 wide and 12 high is reported as 80 by 24; null limits stay
            // null through the division.
            var scale = font.Size / DefaultMeasureFontSize;
            var layout = GetFormattedText(text, modifiedFontStyle, DefaultMeasureFontColor, horizontalAlignment, maxTextWidth / scale, maxTextHeight / scale);    
            return new System.Windows.Size(layout.Width * scale, layout.Height * scale);            
        }   

        public IFormattedText GetFormattedText(string text, FontStyle font, System.Windows.Media.Color color, 
            HorizontalAlignment horizontalAlignment = HorizontalAlignment.Left,
            double? maxTextWidth = null, double? maxTextHeight = null)
        {
            if (text == null)
                text = string.Empty;

            // Zero or negative limits become null, so they share the unlimited cache entry.
            if (maxTextWidth != null && maxTextWidth <= 0)
                maxTextWidth = null;

            if (maxTextHeight != null && maxTextHeight <= 0)
                maxTextHeight = null;

            var key = new FormattedTextKey
            {
                Text = text,
                Color = color,
                Font = font,
                MaxWidth = maxTextWidth,
                MaxHeight = maxTextHeight,
                HorizontalAlignment = horizontalAlignment
            };

            IFormattedText layout;
            // Only a miss creates a wrapper; a hit returns the same instance to every caller with
            // an equal key.
            if (!formattedTextCache.TryGetValue(key, out layout))
            {
                //a copy of the font style is stored in the key,
                //so that later changes to the caller's instance don't affect the cache
                key.Font = font.Clone();
                layout = new FormattedTextWrapper(componentCompositionService, text, font, color, horizontalAlignment, maxTextWidth, maxTextHeight);
                formattedTextCache.Add(key, layout);
            }
            return layout;
        }

        /// <summary>
        /// Disposes every cached layout before emptying the dictionary; layouts already handed to
        /// callers are among them, so they should not be used after a clear.
        /// </summary>
        public void ClearCache()
        {
            foreach (var item in formattedTextCache)
            {
                item.Value.Dispose();
            }
            formattedTextCache.Clear();
        }
    }
}
