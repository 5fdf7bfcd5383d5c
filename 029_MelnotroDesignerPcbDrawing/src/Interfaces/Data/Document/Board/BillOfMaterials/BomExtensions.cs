/*
 * Turns board components into bill-of-materials cells and reads the column-name tokens used in BOM
 * text patterns. The group overload of GetValueByColumn reads each column for a whole BOM line. It
 * answers the group-level columns itself and passes the rest to the single-component overload.
 * GetItemStringValue then formats each raw value and shortens designator lists into runs such as
 * "R1-R3". One shared regex scans pattern text: GetPatternColumns maps each token to a BomColumn
 * through the table of names from GetDefaultName, and GetPatternValue replaces each token with a
 * value from a callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using PageItems = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

public static class BomExtensions
{
    /// <summary>
    /// Matched right to left, so the greedy \d* first takes every trailing digit and body takes the
    /// rest, which must be at least one character. "R12" gives body "R" and number "12", "U1A"
    /// gives body "U1A" with an empty number, and an empty string does not match.
    /// </summary>
    private static readonly Regex GroupDesignatorsPattern = new Regex(@"(?<body>.+)(?<number>\d*)", RegexOptions.RightToLeft);
    /// <summary>
    /// Accepts five token forms, each capturing the column name: $(name), %name%, {name}, .name and
    /// =name. The last two take only word characters, so ".Source Designator" captures just
    /// "Source".
    /// </summary>
    private static readonly Regex ColumnPattern           = new Regex(@"(\$\((?<name>.+?)\))|(%(?<name>.+?)%)|{(?<name>.+?)}|(\.(?<name>\w+))|(\=(?<name>\w+))");
    /// <summary>
    /// A pattern name that starts with this prefix becomes a variation column; see
    /// GetPatternColumn.
    /// </summary>
    public const string VariantName = "Variant";
    private static readonly string CommaString = ", ";

    /// <summary>
    /// Maps each fixed column label back to its column, so pattern names such as "Quantity" or
    /// "Library Ref" resolve. Parameters and Variation are left out because their names come from a
    /// schematic parameter. The table is built when the type loads, so a BomColumnType without a
    /// case in GetDefaultName, or two types sharing a label, throws there and the type fails to
    /// initialize.
    /// </summary>
    private static readonly Dictionary<string, BomColumn> DefaultNameBomColumnDictionary = Enum.GetValues(typeof(BomColumnType))
        .OfType<BomColumnType>()
        .Except(new[] { BomColumnType.Parameters, BomColumnType.Variation })
        .Select(columnType => new BomColumn(columnType))
        .Select(column => new { Name = column.GetDefaultName(), Column = column })
        .ToArray()
        .ToDictionary(c => c.Name, c => c.Column);

    /// <summary>
    /// Gives the raw value of one column for a whole BOM line. Index returns the given index and
    /// Designator returns every member's designator as an array for GetItemStringValue to shorten.
    /// Quantity and Variation return the member count. Any other column is read from the first
    /// component only, which gives null for an empty group. Index, Quantity and Variation must be
    /// answered here because the single-component overload throws for them.
    /// </summary>
    public static object GetValueByColumn(this IEnumerable<BoardComponent> group, int index, BomColumn column)
    {
        switch (column.BomColumnType)
        {
            case BomColumnType.Index:
                return index;
            case BomColumnType.Designator:
                return group.Select(boardComponent => boardComponent.GetValueByColumn(column)).ToArray();
            case BomColumnType.Quantity:
            case BomColumnType.Variation:
                return group.Count();
            default:
                var firstComponent = group.FirstOrDefault();
                return firstComponent != null
                    ? firstComponent.GetValueByColumn(column)
                    : null;
        }
    }

    /// <summary>
    /// Reads one property of a single component. Index, Quantity and Variation throw
    /// NotSupportedException because they describe a group, and any type without a case also
    /// throws. Parameters yields null.
    /// </summary>
    public static object GetValueByColumn(this BoardComponent component, BomColumn column)
    {
        object value = null;

        switch (column.BomColumnType)
        {
            case BomColumnType.Index:
                throw new NotSupportedException();
            case BomColumnType.Pattern:
                value = component.Pattern;
                break;
            case BomColumnType.Designator:
                value = component.Designator;
                break;
            case BomColumnType.Quantity:
                throw new NotSupportedException();
            case BomColumnType.Comment:
                value = component.Comment;
                break;
            case BomColumnType.Description:
                value = component.Description;
                break;
            case BomColumnType.SourceDesignator:
                value = component.SourceDesignator;
                break;
            case BomColumnType.FootprintDescription:
                value = component.FootprintDescription;
                break;
            case BomColumnType.Side:
                value = component.Side;
                break;
            case BomColumnType.ComponentKind:
                value = component.ComponentKind;
                break;
            case BomColumnType.IsBga:
                value = component.IsBga;
                break;
            case BomColumnType.GroupNum:
                value = component.GroupNum;
                break;
            case BomColumnType.Pins:
                value = component.Pins;
                break;
            case BomColumnType.FpgaDisplayMode:
                value = component.FpgaDisplayMode;
                break;
            case BomColumnType.SourceUniqueId:
                value = component.SourceUniqueId;
                break;
            case BomColumnType.SourceHierarchicalPath:
                value = component.SourceHierarchicalPath;
                break;
            case BomColumnType.SourceComponentLibrary:
                value = component.SourceComponentLibrary;
                break;
            case BomColumnType.SourceFootprintLibrary:
                value = component.SourceFootprintLibrary;
                break;
            case BomColumnType.SourceLibReference:
                value = component.SourceLibReference;
                break;
            case BomColumnType.DefaultPcb3DModel:
                value = component.DefaultPcb3DModel;
                break;
            case BomColumnType.ItemGuid:
                value = component.ItemGuid;
                break;
            case BomColumnType.VaultGuid:
                value = component.VaultGuid;
                break;
            case BomColumnType.RevisionGuid:
                value = component.RevisionGuid;
                break;
            case BomColumnType.DesignItemId:
                value = component.DesignItemId;
                break;
            case BomColumnType.IsConfigurableFootprint:
                value = component.IsConfigurableFootPrint;
                break;
            case BomColumnType.FootprintConfiguration:
                value = component.FootprintConfiguration;
                break;
            case BomColumnType.Height:
                value = component.Height;
                break;
            case BomColumnType.LocationX:
                value = component.Location.X;
                break;
            case BomColumnType.LocationY:
                value = component.Location.Y;
                break;
            case BomColumnType.Rotation:
                value = component.Rotation;
                break;
            case BomColumnType.Flipped:
                value = component.Flipped;
                break;
            case BomColumnType.Parameters:
                value = null;
                break;
            case BomColumnType.Variation:
                throw new NotSupportedException();
            default:
                throw new NotSupportedException();
        }

        return value;
    }

    public static string GetDefaultName(this BomColumn column)
        => GetDefaultName(column.BomColumnType, column.SchematicParameter);

    /// <summary>
    /// Gives a column's display label. These labels are the keys of DefaultNameBomColumnDictionary,
    /// so changing one changes which pattern token selects that column. Parameters and Variation
    /// return the schematic parameter instead, which may be null or empty.
    /// </summary>
    public static string GetDefaultName(BomColumnType type, string schematicParameter)
    {
        string result = null;

        switch (type)
        {
            case BomColumnType.Index:
                result = "Line #";
                break;
            case BomColumnType.Pattern:
                result = "Footprint";
                break;
            case BomColumnType.Designator:
                result = "Designator";
                break;
            case BomColumnType.Quantity:
                result = "Quantity";
                break;
            case BomColumnType.Comment:
                result = "Comment";
                break;
            case BomColumnType.Description:
                result = "Description";
                break;
            case BomColumnType.SourceDesignator:
                result = "Source Designator";
                break;
            case BomColumnType.FootprintDescription:
                result = "Footprint Description";
                break;
            case BomColumnType.Side:
                result = "Side";
                break;
            case BomColumnType.ComponentKind:
                result = "Component Kind";
                break;
            case BomColumnType.IsBga:
                result = "Is BGA";
                break;
            case BomColumnType.GroupNum:
                result = "Group Number";
                break;
            case BomColumnType.Pins:
                result = "Pins Count";
                break;
            case BomColumnType.FpgaDisplayMode:
                result = "FPGA Display Mode";
                break;
            case BomColumnType.SourceUniqueId:
                result = "Source Unique Id";
                break;
            case BomColumnType.SourceHierarchicalPath:
                result = "Source Hierarchical Path";
                break;
            case BomColumnType.SourceComponentLibrary:
                result = "Source Component Library";
                break;
            case BomColumnType.SourceFootprintLibrary:
                result = "Source Footprint Library";
                break;
            case BomColumnType.SourceLibReference:
                result = "Library Ref";
                break;
            case BomColumnType.DefaultPcb3DModel:
                result = "Default PCB 3D Model";
                break;
            case BomColumnType.ItemGuid:
                result = "Item GUID";
                break;
            case BomColumnType.VaultGuid:
                result = "Vault GUID";
                break;
            case BomColumnType.RevisionGuid:
                result = "Revision GUID";
                break;
            case BomColumnType.DesignItemId:
                result = "Design Item Id";
                break;
            case BomColumnType.IsConfigurableFootprint:
                result = "Is Configurable Footprint";
                break;
            case BomColumnType.FootprintConfiguration:
                result = "Footprint Configuration";
                break;
            case BomColumnType.Height:
                result = "Height";
                break;
            case BomColumnType.LocationX:
                result = "Location X";
                break;
            case BomColumnType.LocationY:
                result = "Location Y";
                break;
            case BomColumnType.Rotation:
                result = "Rotation";
                break;
            case BomColumnType.Flipped:
                result = "Flipped";
                break;
            case BomColumnType.Parameters:
                result = schematicParameter;
                break;
            case BomColumnType.Variation:
                result = schematicParameter;
                break;
            default:
                throw new NotSupportedException();
        }

        return result;
    }

    /// <summary>
    /// Splits a designator into body and trailing number with GroupDesignatorsPattern. A missing or
    /// unparsable number becomes null, so "C" gives ("C", null). Text that does not match gives an
    /// empty body with no number.
    /// </summary>
    private static Tuple<string, int?> ParseDesigantor(string text)
    {
        var result = Tuple.Create(string.Empty, (int?) null);

        var match = GroupDesignatorsPattern.Match(text);

        if (match.Success)
        {
            var bodyGroup = match.Groups["body"];

            if (bodyGroup.Success)
            {
                var body = bodyGroup.Value;
                int? number = null;

                var numberGroup = match.Groups["number"];

                if (numberGroup.Success && int.TryParse(numberGroup.Value, out int n))
                {
                    number = n;
                }

                result = Tuple.Create(body, number);
            }
        }

        return result;
    }

    private static string ToDesignatorString(string designatorBody, int? designatorNumber)
    {
        return designatorNumber.HasValue
            ? $"{designatorBody}{designatorNumber.Value}"
            : designatorBody;
    }

    /// <summary>
    /// Writes one run of numbers for a single body. One number gives "R4" and two give "R4, R5".
    /// Three or more give only the first and last joined by a hyphen, "R4-R7", so the caller must
    /// pass a sorted, consecutive run. An empty run writes nothing.
    /// </summary>
    private static void FillDesignatorGroupString(this Tuple<string, int?[]> designator, StringBuilder builder)
    {
        switch (designator.Item2.Length)
        {
            case 1:
                builder.Append(ToDesignatorString(designator.Item1, designator.Item2.First()));
                break;
            case 2:
                builder.Append(ToDesignatorString(designator.Item1, designator.Item2.First()));
                builder.AppendFormat("{0}{1}", CommaString, ToDesignatorString(designator.Item1, designator.Item2[1]));
                break;
            case 0:
                break;
            default:
                builder.Append(ToDesignatorString(designator.Item1, designator.Item2.First()));
                builder.AppendFormat("-{0}", ToDesignatorString(designator.Item1, designator.Item2.Last()));
                break;
        }
    }

    /// <summary>
    /// Writes every designator that shares one body. The numbers must arrive sorted with nulls
    /// first, as OrderBy on int? places them. A leading null means the bare body occurred; it is
    /// written once, however many bare entries there were, before the numbered runs.
    /// </summary>
    private static void FillDesignatorString(this Tuple<string, int?[]> designator, StringBuilder builder)
    {
        if (!designator.Item2.Any())
        {
            return;
        }

        var first = designator.Item2.First();

        if (first == null)
        {
            // A one-element int?[] holds a single null, so this writes the body with no number,
            // e.g. "J".
            FillDesignatorGroupString(Tuple.Create(designator.Item1, new int?[1]), builder);
        }

        var indexes = designator.Item2
            .Where(i => i != null)
            .Select(i => i.Value)
            .Distinct()
            .ToArray();

        if (indexes.Length == 0)
        {
            return;
        }

        var groups = new List<List<int>>();
        // Starting one below the first number makes the first pass open a group, so groups.Last()
        // never meets an empty list.
        var previous = indexes[0] - 1;

        for (int index = 0; index < indexes.Length; index++)
        {
            var i = indexes[index];

            // previous holds the number that would continue the current run, and any other number
            // starts a new one. For 1, 2, 3, 5, 7, 8 the runs are [1,2,3], [5] and [7,8], written
            // "R1-R3, R5, R7, R8".
            if (previous != i)
            {
                groups.Add(new List<int>());
            }

            groups.Last().Add(i);

            previous = i + 1;
        }

        // When the bare body was already written, the first run also needs a leading separator.
        bool appendComma = first == null;

        foreach (var row in groups)
        {
            if (appendComma)
            {
                builder.Append(CommaString);
            }

            FillDesignatorGroupString(Tuple.Create(designator.Item1, row.Select(i => (int?) i).ToArray()), builder);
            appendComma = true;
        }
    }

    /// <summary>
    /// Formats a raw value from GetValueByColumn as cell text. Index is one-based from rowIndex and
    /// ignores value. Designator gives an empty string when there is nothing to list; every other
    /// column gives null for a null value.
    /// </summary>
    public static string GetItemStringValue(this object value, BomColumnType columnType, int rowIndex, Func<double, string> dimensionToStringFunc)
    {
        string cellValue = null;

        switch (columnType)
        {
            case BomColumnType.Index:
                cellValue = (rowIndex + 1).ToString();
                break;
            case BomColumnType.Designator:
                var sb = new StringBuilder();

                // A string is IEnumerable of chars, so OfType<string> finds nothing in it and the
                // cell is empty; only sequences of strings are shortened.
                if (value is IEnumerable enumerable)
                {
                    var designatorsArray = enumerable.OfType<string>().ToArray();

                    if (designatorsArray.Any())
                    {
                        // Groups by body in order of first appearance and sorts each body's
                        // numbers. For R3, C1, R1, R2 this gives R: [1,2,3] and C: [1], written
                        // "R1-R3, C1".
                        var designators = designatorsArray
                            .Select(ParseDesigantor)
                            .GroupBy(i => i.Item1)
                            .Select(g => Tuple.Create(g.Key, g.Select(i => i.Item2).OrderBy(i => i).ToArray()))
                            .ToArray();

                        if (designators.Any())
                        {
                            FillDesignatorString(designators.First(), sb);

                            foreach (var i in designators.Skip(1))
                            {
                                sb.Append(CommaString);
                                FillDesignatorString(i, sb);
                            }
                        }
                    }
                }

                cellValue = sb.ToString();
                break;
            case BomColumnType.Quantity:
                switch (value)
                {
                    case int intValue:
                        cellValue = intValue.ToString();
                        break;
                    case null:
                        break;
                    default:
                        cellValue = value.ToString();
                        break;
                }
                break;
            case BomColumnType.Height:
            case BomColumnType.LocationX:
            case BomColumnType.LocationY:
                switch (value)
                {
                    // Dimensions go through the caller's unit formatter when one is given,
                    // otherwise through ToString. C# tests default last, so null still reaches
                    // case null and stays null.
                    case double dimensionValue when dimensionToStringFunc != null:
                        cellValue = dimensionToStringFunc(dimensionValue);
                        break;
                    default:
                        if (value != null)
                        {
                            cellValue = value.ToString();
                        }
                        break;
                    case null:
                        break;
                }
                break;
            default:
                if (value != null)
                {
                    cellValue = value.ToString();
                }
                break;
        }

        return cellValue;
    }

    public static IEnumerable<BomColumn> GetPatternColumns(this PageItems.BomColumnInfo info)
        => GetPatternColumns(info.SourcePattern);

    /// <summary>
    /// Lists the columns a pattern refers to, in token order. As an iterator it scans the pattern
    /// only when enumerated. A token whose name is whitespace, possible only in the $(…), %…% and
    /// {…} forms, ends the enumeration, so no later tokens are returned.
    /// </summary>
    public static IEnumerable<BomColumn> GetPatternColumns(string pattern)
    {
        var matches = ColumnPattern.Matches(pattern);

        foreach (Match match in matches)
        {
            if (match.Success)
            {
                var nameGroup = match.Groups["name"];

                if (nameGroup.Success)
                {
                    string name = nameGroup.Value;

                    if (string.IsNullOrWhiteSpace(name))
                    {
                        break;
                    }

                    yield return GetPatternColumn(name);
                }
            }
        }
    }

    /// <summary>
    /// A name that matches a default label exactly and case-sensitively returns the column stored
    /// in the table. A name of "Variant" plus a suffix becomes a Variation column for that suffix,
    /// so "VariantA" gives "A". Anything else, including plain "Variant", becomes a Parameters
    /// column named by the whole name.
    /// </summary>
    private static BomColumn GetPatternColumn(string name)
    {
        if (!DefaultNameBomColumnDictionary.TryGetValue(name, out var column))
        {
            if (name.StartsWith(VariantName))
            {
                string variation = name.Substring(VariantName.Length);

                if (variation.Length > 0)
                {
                    column = new BomColumn(BomColumnType.Variation, 0, variation);
                }
            }

            if (column == null)
            {
                column = new BomColumn(BomColumnType.Parameters, 0, name);
            }
        }

        return column;
    }

    /// <summary>
    /// Builds the brace token for a column, e.g. "{Quantity}", which GetPatternColumns maps back to
    /// the same column type.
    /// </summary>
    public static string GetFullPatternName(this BomColumn column) => $"{{{GetDefaultName(column)}}}";
    /// <summary>
    /// For Parameters and Variation the label is empty here, giving "{}", which ColumnPattern does
    /// not match as a token.
    /// </summary>
    public static string GetFullPatternName(BomColumnType type) => $"{{{GetDefaultName(type, "")}}}";

    /// <summary>
    /// Replaces each token in source with the callback's value for that name and item, and leaves
    /// the text between tokens as it is. For example, "{Comment} x{Quantity}" with values "10k" and
    /// "3" gives "10k x3".
    /// </summary>
    public static string GetPatternValue<T>(this string source, T itemParameters, Func<string, T, string> actions)
        => ColumnPattern.Replace(source, match => GetPatternItemValue(match, itemParameters, actions));

    /// <summary>
    /// Does the same replacement for callbacks that need only the name; the item argument is null
    /// and unused.
    /// </summary>
    public static string GetPatternValue(this string source, Func<string, string> actions)
        => ColumnPattern.Replace(source, match => GetPatternItemValue<object>(match, null, (name, _) => actions(name)));

    /// <summary>
    /// Starts from the token's own text, so a token with a whitespace name stays in place. A null
    /// or whitespace value from the callback becomes empty text, which removes the token.
    /// </summary>
    private static string GetPatternItemValue<T>(Match match, T itemParameters, Func<string, T, string> values)
    {
        string value = match.Value;
        var groupParameter = match.Groups["name"];

        if (groupParameter.Success)
        {
            string parameterName = groupParameter.Value;

            if (!string.IsNullOrWhiteSpace(parameterName))
            {
                value = values(parameterName, itemParameters);

                if (string.IsNullOrWhiteSpace(value))
                {
                    value = string.Empty;
                }
            }
        }

        return value;
    }
}
