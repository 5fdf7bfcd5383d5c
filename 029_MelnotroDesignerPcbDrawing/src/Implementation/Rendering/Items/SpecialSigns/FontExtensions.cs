/*
 * Maps geometric-tolerance symbols, dimension symbols and modifiers to characters of a Y14 font
 * kept in a Resources folder beside the running assembly. It also builds the font style and text
 * sizes used to draw those characters. Control frame and dimension symbols come from fixed tables,
 * while modifier text is read once, by reflection, from a Y14SymbolAttribute on each Modifier
 * member.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Size = System.Windows.Size;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.SpecialSigns;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns
{
    public static class FontExtensions
    {
        /// <summary>
        /// A WPF font family string puts the font location before '#' and the family name after it,
        /// so this looks the family up in the Resources folder next to the executing assembly.
        /// </summary>
        public static readonly string Y14FontFamilyName = GetExecutionAssemblyDirectory() + "\\Resources\\#Y14.5M-2009";

        /// <summary>
        /// Throws KeyNotFoundException for any ControlFrameSymbol value missing from the table.
        /// </summary>
        public static char GetY14ControlFrameSymbol(this ControlFrameSymbol symbol)
        {
            return ControlFrameSymbolAsY14Chars[symbol];
        }

        /// <summary>
        /// CodeBase is a URI, so its path is unescaped before the directory is taken; otherwise
        /// escapes such as %20 would remain in the path.
        /// </summary>
        public static string GetExecutionAssemblyDirectory()
        {
            var uriBuilder = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            return Path.GetDirectoryName(Uri.UnescapeDataString(uriBuilder.Path));
        }

        private static readonly System.Collections.Generic.Dictionary<ControlFrameSymbol, char> ControlFrameSymbolAsY14Chars =
                new System.Collections.Generic.Dictionary<ControlFrameSymbol, char>
                {
                            {ControlFrameSymbol.Straightness,     '¶'},
                            {ControlFrameSymbol.Flatness,         '¸'},
                            {ControlFrameSymbol.CircularityRoundness, '´'},
                            {ControlFrameSymbol.Cylindricity,     '³'},
                            {ControlFrameSymbol.ProfileOfALine,    '¹'},
                            {ControlFrameSymbol.ProfileOfASurface, 'º'},
                            {ControlFrameSymbol.Angularity,       '²'},
                            {ControlFrameSymbol.Perpendicularity, '¼'},
                            {ControlFrameSymbol.Parallelism,      '·'},
                            {ControlFrameSymbol.Position,         '¿'},
                            {ControlFrameSymbol.Concentricity,    'µ'},
                            {ControlFrameSymbol.Symmetry,         '»'},
                            {ControlFrameSymbol.CircularRunout,   '½'},
                            {ControlFrameSymbol.TotalRunout,      '¾'},
                            };

        private static readonly System.Collections.Generic.Dictionary<DimensionSymbol, char> DimensionSymbolAsY14Chars =
                new System.Collections.Generic.Dictionary<DimensionSymbol, char>
                {
                    {DimensionSymbol.None,          '\0'},
                    {DimensionSymbol.Diameter,      'Ø'},
                    {DimensionSymbol.Square,        'Ô'},
                };

        /// <summary>
        /// Built once at type initialization for every defined Modifier value. None maps to null,
        /// and so does a member without Y14SymbolAttribute, through the null-conditional chain.
        /// </summary>
        public static readonly System.Collections.Generic.Dictionary<Modifier, string> ModifierAsY14Text = 
            Enum.GetValues(typeof(Modifier)).Cast<Modifier>().ToDictionary(k => k,
                v =>
                {
                    if (v == Modifier.None) return null;
                    return typeof (Modifier).GetMember(v.ToString())[0]?.GetCustomAttribute<Y14SymbolAttribute>()?.Symbol.ToString();
                });


        /// <summary>
        /// None returns null before the lookup, so its table entry is never turned into text.
        /// </summary>
        public static string GetY14DimensionSymbol(this DimensionSymbol dimensionSymbol)
        {
            if (dimensionSymbol == DimensionSymbol.None)
            {
                return null;
            }
            return DimensionSymbolAsY14Chars[dimensionSymbol].ToString();
        }

        /// <summary>
        /// Every defined Modifier value has a key, so the lookup does not throw for them, but the
        /// result can be null.
        /// </summary>
        public static string GetY14ModifierSymbol(this Modifier modifyer)
        {
            return ModifierAsY14Text[modifyer];
        }

        /// <summary>
        /// A null text is measured as an empty string, and a null formatted text from the cache
        /// yields a zero size.
        /// </summary>
        public static Size GetTextSize(this string text, ITextCachingService textCachingService, FontStyle font)
        {
            var ft = textCachingService.GetFormattedText(text ?? "", font, System.Windows.Media.Colors.Black);

            var ret = new Size();
            if (ft != null)
            {
                ret.Width = ft.Width;
                ret.Height = ft.Height;
            }

            return ret;
        }

        public static FontStyle CreateY14FontStyle(this double size)
        {
            return new FontStyle
                   {
                   FamilyName = Y14FontFamilyName,
                   Size = size
                   };
        }
    }
}
