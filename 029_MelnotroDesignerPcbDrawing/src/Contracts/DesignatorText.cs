using System;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// 6 cases:
    /// 1.Regular component => A0
    /// 2.Component on projection with variant and embedded boards => A0_VARIANT_0_BRD_0%00
    /// 3.Component on 2D board (exported to PDF or DXF2D) with variant, => A0_VARIANT_0
    /// 4.Component on BOM with variant => A0_VARIANT_0
    /// 5.Component on BOM with embedded boards => A0%BRD_0%00
    /// 6.Hole in embedded board => H_BRD_0%00 
    /// </summary>
    internal struct DesignatorIndex
    {
        /// <summary>
        /// What we display in view => A0
        /// </summary>
        public string Display { get; set; }

        /// <summary>
        /// Variant name
        /// For example A0_VARIANT_0
        /// </summary>
        public string Variant { get; set; }

        /// <summary>
        /// Designator in BOM
        /// For example A0%BRD_0%00
        /// </summary>
        public string Bom { get; set; }

        /// <summary>
        /// Note: Holes and components share the same namespace.
        /// For example A0_BRD_0,H_BRD_0
        /// </summary>
        public string Embedded { get; set; }

        /// <summary>
        /// %BRD_0%00 or _BRD_0%00 or _BRD_0
        /// or empty
        /// </summary>
        public string EmbeddedSuffix { get; set; }

        /// <summary>
        /// 00 for BRD_0%00
        /// or number
        /// or empty
        /// </summary>
        public string EmbeddedIndex { get; set; }
    }

    /// <summary>
    /// It's in charge of building and interpreting all composite designators.
    /// Note: We can't store parsed indexes because different components or projections can load
    /// their designators simultaneously. 
    /// Note: Keep in mind that I can't merge methods, for example BuildBomDesignator(designator, "") != designator
    /// because they have different prefixes
    /// </summary>
    internal static class DesignatorText
    {
        private const string BrdSuffix = "%BRD_";
        private const string EmbSeparator = "%";
        private const string VariantSuffix = "_VARIANT_";
        private const string OCCLabelSuffix = "_ID_";

        /// <summary>
        /// No separator check is made; for example Q11 with variant V1 gives Q11_VARIANT_V1.
        /// </summary>
        public static string BuildBomDesignator(string designator, string variant)
        {
            return designator + VariantSuffix + variant;
        }

        public static string BuildEmbeddedDesignator(string designator, string embeddedSuffix)
        {
            return designator + embeddedSuffix;
        }

        public static string BuildOCCLabel(string designator)
        {
            // Spaces become underscores, for example "Q 11" gives "Q_11_ID_".
            return (designator + OCCLabelSuffix).Replace(' ', '_');
        }

        public static string BuildComponentDesignator(string designator, int embeddedIndex, int row, int col)
        {
            // Row and column are concatenated with no separator when the column is a single digit,
            // for example designator A0, board 0, row 0, col 0 gives A0%BRD_0%00 and row 11 col 2
            // gives 112; a wider column is joined with an underscore, so row 1 col 12 gives 1_12.
            return designator + BrdSuffix + embeddedIndex + EmbSeparator
                + (col < 10 ? row.ToString() + col : row + "_" + col);
        }

        /// <summary>
        /// Get the final designator.
        /// IpcbComponent.SourceDesignator returns => Q11
        /// or Q11_VARIANT_AssemblyVariant
        /// or Q11_VARIANT_AssemblyVariant%BRD_0%00
        /// So this method cuts off the embedded board part. The result is intended for PdfBomItem
        /// </summary>
        public static string GetBomDesignator(string designator)
        {
            if (designator == null)
            {
                return "";
            }

            var varIndex = designator.IndexOf(BrdSuffix, StringComparison.OrdinalIgnoreCase);
            // A match at index 0 is not cut, so a designator that starts with %BRD_ is returned
            // whole.
            if (varIndex > 0)
            {
                return designator.Substring(0, varIndex);
            }
            else
            {
                return designator;
            }
        }

        /// <summary>
        /// What we display. The _VARIANT_ part is not shown in view controls
        /// </summary>
        public static string GetDisplayDesignator(string designator)
        {
            return Parse(designator).Display;
        }

        /// <summary>
        /// Returns true if designator is derived from variant. Returns false if there isn't any value. 
        /// </summary>
        public static bool TryGetVariant(string designator, out string variant)
        {
            var idx = Parse(designator);
            variant = idx.Variant;
            // Whitespace-only variants count as absent.
            return !string.IsNullOrWhiteSpace(variant);
        }

        public static DesignatorIndex Parse(string designator)
        {
            // Every field starts empty, so callers get empty strings, never null, for parts that
            // are absent.
            DesignatorIndex result = new DesignatorIndex
            {
                Display = "",
                Variant = "",
                Bom = "",
                Embedded = "",
                EmbeddedSuffix = "",
                EmbeddedIndex = ""
            };
            if (designator == null)
            {
                return result;
            }

            // The variant marker is matched case-sensitively, while the board marker below is
            // matched ignoring case.
            var varIndex = designator.IndexOf(VariantSuffix, StringComparison.Ordinal);
            // The board marker is searched only after the variant marker, so A0_VARIANT_X%BRD_0%00
            // gives variant X.
            var embIndex = designator.IndexOf(BrdSuffix, varIndex == -1 ? 0 : varIndex, StringComparison.OrdinalIgnoreCase);

            //Case 1
            if (varIndex == -1 && embIndex == -1)
            {
                result.Display = designator;
                result.Bom = designator;
                result.Embedded = designator;
                return result;
            }

            //Case 2, 3, 4.
            result.Display = designator.Substring(0, varIndex != -1 ? varIndex : embIndex);
            result.Bom = embIndex != -1 ? designator.Substring(0, embIndex) : designator;
            result.Embedded = result.Bom;
            if (varIndex != -1)
            {
                var start = varIndex + VariantSuffix.Length;
                var end = embIndex != -1 ? embIndex : designator.Length;
                var length = end - start;
                result.Variant = designator.Substring(start, length);
            }

            //Case 2, 5, 6
            if (embIndex != -1)
            {
                // The second % ends the board index; for A0%BRD_0%00 the suffix is %BRD_0% and the
                // index is 0.
                var embIndex2 = designator.IndexOf(EmbSeparator, embIndex + BrdSuffix.Length, StringComparison.OrdinalIgnoreCase);
                if (embIndex2 != -1)
                {
                    // Without a second %, Embedded stays equal to Bom and the suffix and index
                    // stay empty.
                    result.Embedded = designator.Substring(0, embIndex2 + 1);
                    result.EmbeddedSuffix = designator.Substring(embIndex, embIndex2 - embIndex + 1);
                    result.EmbeddedIndex = designator.Substring(embIndex + BrdSuffix.Length, embIndex2 - embIndex - BrdSuffix.Length);
                }
            }

            return result;
        }
    }
}
