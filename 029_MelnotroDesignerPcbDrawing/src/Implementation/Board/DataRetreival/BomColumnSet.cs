/*
 * Maps bill-of-materials parameter names to BomColumn descriptors. CreateFrom first indexes the
 * schema's parameter definitions by name. ForParameter then builds a column the first time a name
 * is asked for and caches it, so later lookups return the same BomColumn. Sixteen well-known names
 * become dedicated column types, and every other name becomes a generic parameter column that
 * carries its definition's data type and source. Both dictionaries ignore case.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using EDP;

using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;

[SuppressMessage("Globalization", "CA1307:指定 StringComparison 以提高字串比較作業的清晰度", Justification = "<暫止> <另外在此檔案中>")]
public class BomColumnSet
{
    private readonly Dictionary<string, IBomParameterDefinition> parameters;
    private readonly Dictionary<string, BomColumn> columns;

    /// <summary>
    /// Private, so instances are built through CreateFrom, which fills the definitions.
    /// </summary>
    private BomColumnSet()
    {
        columns = new Dictionary<string, BomColumn>(StringComparer.OrdinalIgnoreCase);
        parameters = new Dictionary<string, IBomParameterDefinition>(StringComparer.OrdinalIgnoreCase);
    }

    public static BomColumnSet CreateFrom(IBomParameterDefinitionList parameterDefinitionList)
    {
        var set = new BomColumnSet();

        int count = parameterDefinitionList.GetCount();

        for (var i = 0; i < count; i++)
        {
            var parameterDefinition = IBomParameterDefinitionListHelper.GetItem(parameterDefinitionList, i);
            string name = parameterDefinition.GetName();
            // The indexer is used rather than Add, so a repeated name in any case keeps the last
            // definition instead of throwing.
            set.parameters[name] = parameterDefinition;
        }

        return set;
    }

    public BomColumn ForParameter(string parameterName)
    {
        if (!columns.TryGetValue(parameterName, out BomColumn column))
        {
            column = CreateColumn(parameterName);
            // The cache key ignores case, but GetColumnType matches the exact spelling, so the
            // first spelling requested decides the column for all spellings. If "footprint" is
            // asked for first, it becomes a Parameters column, and "Footprint" then gets that same
            // column.
            columns.Add(parameterName, column);
        }

        return column;
    }

    private BomColumn CreateColumn(string parameterName)
    {
        TBomParameterType dataType;
        TBomParameterSource? fieldSource;

        if (parameters.TryGetValue(parameterName, out var definition))
        {
            fieldSource = IBomParameterDefinitionHelper.GetSource(definition);
            dataType    = IBomParameterDefinitionHelper.GetType(definition);
        }
        else
        {
            // A name missing from the schema still gets a column, with no source and a data type
            // of 0.
            fieldSource = null;
            dataType    = 0;
        }

        var columnType = GetColumnType(parameterName);

        // Known names drop the data type and name; only generic parameter columns keep them.
        return columnType.HasValue ? new BomColumn(columnType.Value, fieldSource) : new BomColumn(BomColumnType.Parameters, (int)dataType, parameterName, fieldSource);
    }

    private BomColumnType? GetColumnType(string parameter) => parameter switch
    {
        "Line #" => BomColumnType.Index,
        "Quantity" => BomColumnType.Quantity,
        "Footprint" => BomColumnType.Pattern,
        "Designator" => BomColumnType.Designator,
        "Comment" => BomColumnType.Comment,
        "Description" => BomColumnType.Description,
        "ComponentKind" => BomColumnType.ComponentKind,
        "Pins" => BomColumnType.Pins,
        "LibRef" => BomColumnType.SourceLibReference,
        "PCB3D" => BomColumnType.DefaultPcb3DModel,
        "ItemGUID" => BomColumnType.ItemGuid,
        "VaultGUID" => BomColumnType.VaultGuid,
        "RevisionGUID" => BomColumnType.RevisionGuid,
        "DesignItemId" => BomColumnType.DesignItemId,
        "Height(mm)" => BomColumnType.Height,
        "Rotation" => BomColumnType.Rotation,
        _ => null
    };
}
