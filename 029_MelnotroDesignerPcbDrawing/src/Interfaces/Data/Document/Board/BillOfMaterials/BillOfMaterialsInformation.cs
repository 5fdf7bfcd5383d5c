using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

/// <summary>
/// The bill of materials retrieved for a board: the project's variants and one data set of grouped
/// rows per set of BOM options.
/// </summary>
public class BillOfMaterialsInformation
{
    public IEnumerable<Variant> Variants { get; set; }

    public BomDataCollection BomData { get; } = new BomDataCollection();

    public bool ContainsKey(BomOptions options) => BomData.Contains(options);

    public bool TryGetData(BomOptions options, out BomDataSet data) => BomData.TryGetData(options, out data);

    /// <summary>
    /// Every component of the rows retrieved for the options, in row order.
    /// </summary>
    public IEnumerable<BoardComponent> GetComponents(BomOptions options) => BomData.GetBoardComponents(options);

    public BillOfMaterialsInformation Clone()
    {
        var clone = new BillOfMaterialsInformation { Variants = Variants?.ToArray() };
        foreach (var dataSet in BomData.DataSets)
            clone.BomData.Update(new[] { dataSet.OriginOptions }, _ => dataSet.Clone());
        return clone;
    }
}

/// <summary>
/// BOM data sets keyed by the options they were retrieved with.
/// </summary>
public class BomDataCollection
{
    private readonly Dictionary<BomOptions, BomDataSet> dataSets = new();

    public IEnumerable<BomDataSet> DataSets => dataSets.Values;

    /// <summary>
    /// Nothing marks data as old-style any more: the 1.7 files are split by variant when they are
    /// read, so this stays false.
    /// </summary>
    public bool IsOldBom { get; internal set; }

    /// <summary>
    /// Every column the rows of any data set carry a value for.
    /// </summary>
    public IEnumerable<BomColumn> AvailableColumns =>
        dataSets.Values.SelectMany(d => d.Rows).SelectMany(r => r.Parameters.Values.Keys).Distinct();

    public bool Contains(BomOptions options) => options != null && dataSets.ContainsKey(options);

    public bool TryGetData(BomOptions options, out BomDataSet data)
    {
        data = null;
        return options != null && dataSets.TryGetValue(options, out data);
    }

    public void Clear() => dataSets.Clear();

    /// <summary>
    /// Sets the data set of each of the options to the one the factory makes for it; the data
    /// of other options stays.
    /// </summary>
    public void Update(IEnumerable<BomOptions> options, System.Func<BomOptions, BomDataSet> factory)
    {
        foreach (var option in options.ToList())
            dataSets[option] = factory(option);
    }

    public IEnumerable<BoardComponent> GetBoardComponents(BomOptions options)
    {
        return TryGetData(options, out var data)
            ? data.Rows.SelectMany(r => r.Components)
            : Enumerable.Empty<BoardComponent>();
    }
}

/// <summary>
/// The rows of the BOM for one set of options, with the column aliases and custom columns of the
/// BOM document they came from.
/// </summary>
public class BomDataSet
{
    public BomDataSet(BomOptions options, IEnumerable<ExplicitlyParameterizedBomGroup> rows,
        IDictionary<string, string> aliases = null, IEnumerable<string> customColumns = null)
    {
        OriginOptions = options;
        Rows = (rows ?? Enumerable.Empty<ExplicitlyParameterizedBomGroup>()).ToList().AsReadOnly();
        Aliases = aliases ?? new Dictionary<string, string>();
        CustomColumns = (customColumns ?? Enumerable.Empty<string>()).ToList().AsReadOnly();
    }

    public BomOptions OriginOptions { get; }

    public IReadOnlyList<ExplicitlyParameterizedBomGroup> Rows { get; }

    /// <summary>
    /// Column name to the alias shown in its header.
    /// </summary>
    public IDictionary<string, string> Aliases { get; set; }

    public IReadOnlyList<string> CustomColumns { get; }

    public BomDataSet Clone() => new BomDataSet(OriginOptions, Rows, new Dictionary<string, string>(Aliases), CustomColumns);

    /// <summary>
    /// The data type (an EDP.TBomParameterType value) of a column whose pattern is just one
    /// component field: integer for line number, quantity, pins and group number, floating point
    /// for height, location and rotation, else string.
    /// </summary>
    public static int GetDefaultDataType(string sourcePattern)
    {
        var names = new List<string>();
        var rest = sourcePattern.GetPatternValue(name =>
        {
            names.Add(name);
            return "";
        });
        if (names.Count != 1 || rest.Trim().Length != 0)
            return (int)EDP.TBomParameterType.ptString;

        var type = System.Enum.GetValues(typeof(BomColumnType)).Cast<BomColumnType>()
            .Where(t => t != BomColumnType.Parameters && t != BomColumnType.Variation)
            .FirstOrDefault(t => BomExtensions.GetDefaultName(t, null) == names[0]);
        switch (type)
        {
            case BomColumnType.Index:
            case BomColumnType.Quantity:
            case BomColumnType.Pins:
            case BomColumnType.GroupNum:
                return names[0] == BomExtensions.GetDefaultName(type, null) ? (int)EDP.TBomParameterType.ptInteger : (int)EDP.TBomParameterType.ptString;
            case BomColumnType.Height:
            case BomColumnType.LocationX:
            case BomColumnType.LocationY:
            case BomColumnType.Rotation:
                return (int)EDP.TBomParameterType.ptFloat;
            default:
                return (int)EDP.TBomParameterType.ptString;
        }
    }
}

/// <summary>
/// A BOM row: its components and the values the BOM gave for its columns. Columns marked as not
/// supported are computed from the components instead.
/// </summary>
public class ExplicitlyParameterizedBomGroup : BomGroup
{
    private readonly HashSet<BomColumnType> notSupported = new();

    public ExplicitlyParameterizedBomGroup(IEnumerable<BoardComponent> components, BomItemParametersDictionary parameters)
        : base(components)
    {
        Parameters = parameters ?? BomItemParametersDictionary.Empty;
    }

    public BomItemParametersDictionary Parameters { get; }

    public override string GroupDescription => string.Join(", ", Components.Select(c => c.Designator));

    public ExplicitlyParameterizedBomGroup SetDoesNotSupport(BomColumnType columnType)
    {
        notSupported.Add(columnType);
        return this;
    }

    public ExplicitlyParameterizedBomGroup SetDoesNotSupport(IEnumerable<BomColumnType> columnTypes)
    {
        notSupported.UnionWith(columnTypes);
        return this;
    }

    public override bool SupportsFormattedValueFor(BomColumn column)
        => !notSupported.Contains(column.BomColumnType) && Parameters.Values.ContainsKey(column);

    public override string GetFormattedValue(BomColumn column) => Parameters.GetDisplayValue(column, "");
}

/// <summary>
/// The part of a group whose components a predicate accepts. The group's own values are kept
/// except those that count or list the members, which are computed from the remaining ones.
/// </summary>
public class FilteredGroup : BomGroup
{
    private readonly BomGroup source;

    public FilteredGroup(BomGroup source, System.Func<BoardComponent, bool> acceptingPredicate)
        : base(source.Components.Where(acceptingPredicate))
    {
        this.source = source;
    }

    public override string GroupDescription => source.GroupDescription;

    public override bool SupportsFormattedValueFor(BomColumn column)
        => column.BomColumnType != BomColumnType.Quantity
           && column.BomColumnType != BomColumnType.Designator
           && source.SupportsFormattedValueFor(column);

    public override string GetFormattedValue(BomColumn column) => source.GetFormattedValue(column);
}
