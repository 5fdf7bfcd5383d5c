/*
 * Builds a BomDataSet for one board from the EDP bill-of-materials API. GetEdpBomData picks a BOM
 * manager for the board document, a BOM document or the whole project. It applies the caller's
 * options to that manager for the duration of the call. It then turns each schema component into
 * an ExplicitlyParameterizedBomGroup whose members are BoardComponent objects. Parameter names
 * resolve to columns through one BomColumnSet shared by the whole call. The manager factory is
 * created once and held in a static field. The manager's option state is saved first and restored
 * afterwards, even when the conversion throws.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using EDP;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;

public static class EdpBomAdapter
{
    /// <summary>
    /// Writes the caller's choices onto the manager options. It selects the named variant instead
    /// of the current one. It turns on PCB and vault parameters only when there is no active BOM
    /// manager. It sets the not-fitted filter, treating unknown values as Fitted. It enables
    /// grouping for every view mode except Flat and clears the group order.
    /// </summary>
    [SuppressMessage("Usage", "CA2208:正確地具現化引數例外", Justification = "I don't even know what a param will even be here")]
    private static void SetBomManagerOptions(IBomManagerOptions bomOptions, BomOptions options, IActiveBomManager activeBomManager)
    {
        bomOptions.SetUseCurrentVariant(false);
        bomOptions.SetVariantName(options.Variant);
        if (activeBomManager == null)
        {
            bomOptions.SetIncludePcbParameters(true);
            bomOptions.SetIncludeVaultParameters(true);
        }

        switch (options.ShowNotFitted)
        {
            case IncludeNotFittedState.Fitted:
                IBomManagerOptionsHelper.SetIncludeNotFitted2(bomOptions, TBomIncludeNotFitted.infFitted);
                break;
            case IncludeNotFittedState.All:
                IBomManagerOptionsHelper.SetIncludeNotFitted2(bomOptions, TBomIncludeNotFitted.infAll);
                break;
            case IncludeNotFittedState.NotFitted:
                IBomManagerOptionsHelper.SetIncludeNotFitted2(bomOptions, TBomIncludeNotFitted.infNotFitted);
                break;
            case IncludeNotFittedState.Replaced:
                IBomManagerOptionsHelper.SetIncludeNotFitted2(bomOptions, TBomIncludeNotFitted.infReplaced);
                break;
            default:
                IBomManagerOptionsHelper.SetIncludeNotFitted2(bomOptions, TBomIncludeNotFitted.infFitted);
                break;
        }

        bomOptions.SetAutoGroup(options.ViewMode != BomViewMode.Flat);
        bomOptions.SetGroupOrder("");
    }

    public static BomDataSet GetEdpBomData(BomOptions options, IProject project, PCB.IPCB_Board board)
    {
        var managerFactory = GetManagerFactory();

        // Line numbers are marked as unsupported unless a BOM document supplies them; only the
        // BOM-document branch removes Index.
        var notSupportedColumns = new HashSet<BomColumnType> { BomColumnType.Index };

        IBomManager bomManager;
        IActiveBomManager activeBomManger;
        // The board's document is found by matching its full path to the board's file name; it is
        // null when the board is not among the project documents.
        var pcbDoc = BoardRetrievalHelper.GetProjectDocuments(project, null, false).FirstOrDefault(d => BoardRetrievalHelper.IsPcbDocument(d) && d.DM_FullPath() == board.GetState_FileName());
        switch (options.DataSource)
        {
            // The board source falls through to the next case when the board document is not found in the
            // project.
            case BomDataSource.Board when pcbDoc != null:
                bomManager = managerFactory.GetManagerForDocument(pcbDoc);
                activeBomManger = null;
                break;

            case BomDataSource.ActiveBom or BomDataSource.Project or BomDataSource.Board:
                // Uses the first BOM document in the project; when a PCB document was found, the
                // manager is also tied to it.
                var bomDoc = BoardRetrievalHelper.GetProjectDocuments(project, null, false).FirstOrDefault(d => BoardRetrievalHelper.IsBomDocument(d));
                if (bomDoc != null)
                {
                    bomManager = pcbDoc != null ? managerFactory.GetManagerForDocumentPcb(bomDoc, pcbDoc) : managerFactory.GetManagerForDocument(bomDoc);
                    // Only a manager for a BOM document can be an active BOM manager. When this
                    // cast fails, the value stays null and the alias, custom-column and
                    // multi-variant steps below are skipped.
                    activeBomManger = bomManager as IActiveBomManager;
                    notSupportedColumns.Remove(BomColumnType.Index);
                }
                else
                {
                    // Without a BOM document, the project itself supplies the data.
                    bomManager = pcbDoc != null ? managerFactory.GetManagerForProjectPcb(project, pcbDoc) : managerFactory.GetManagerForProject(project);
                    activeBomManger = null;
                }

                break;
            default:
                // Reached only for a data source other than the three handled above.
                throw new ArgumentOutOfRangeException();
        }

        var bomOptions = bomManager.GetOptions();
        var activeBomManagerOptions = activeBomManger?.GetOptions();
        // Captured before any option changes, so the finally block can put the manager back as it
        // was.
        var restoreState = bomOptions.GetState();
        try
        {
            SetBomManagerOptions(bomOptions, options, activeBomManger);

            activeBomManagerOptions?.SetMultiVariant(options.ViewMode == BomViewMode.Consolidated);

            var columnsAliases = activeBomManagerOptions?.GetColumnsAliases() ?? "";
            // Without an active BOM manager the string is empty, which parses to an empty map.
            var columnsAliasesMap = new Dictionary<string, string>(ParseAsDictionary(columnsAliases));

            var customColumns = activeBomManagerOptions?.GetCustomColumns() ?? "";
            // Only the column names are kept; the text after each equals sign is discarded.
            var customColumnsCollection = ParseAsDictionary(customColumns).Keys.ToList().AsReadOnly();

            var columns = BomColumnSet.CreateFrom(bomManager.GetSchema().GetParameterDefinitions());

            // Conversion is deferred here; each group is marked as not supporting the columns left
            // in notSupportedColumns.
            var components = bomManager.GetSchema().GetComponents().AsEnumerable().Select(c => ToBomGroup(c, columns).SetDoesNotSupport(notSupportedColumns));
            // The spread enumerates every component now, inside the try. This makes the conversion
            // run while the temporary options are still in effect rather than after RestoreState.
            return new BomDataSet(options, [.. components], columnsAliasesMap, customColumnsCollection);
        }
        finally
        {
            bomOptions.RestoreState(restoreState);
        }
    }

    /// <summary>
    /// Parses "name=value" pairs separated by '|'. Entries without '=' are dropped, text after a
    /// second '=' is lost, and a repeated name keeps its first value. For example,
    /// "Comment=Value|Bad|Comment=X" gives {Comment: Value}, and an empty string gives an empty
    /// map.
    /// </summary>
    private static Dictionary<string, string> ParseAsDictionary(string optionsString) => optionsString.Split('|')
        .Select(pair => new { pair, split = pair.Split('=') })
        .Where(a => a.split.Length > 1)
        .Select(a => new { Column = a.split[0], Alias = a.split[1] })
        .ToLookup(p => p.Column, p => p.Alias)
        .ToDictionary(entry => entry.Key, entry => entry.First());

    /// <summary>
    /// Writes a map in the same '|' and '=' format that ParseAsDictionary reads; a null map gives
    /// an empty string.
    /// </summary>
    private static string JoinToString(IDictionary<string, string> dict)
    {
        return dict != null ? string.Join("|", dict.Select(x => x.Key + "=" + x.Value).ToArray()) : "";
    }

    #region BomUtils

    [SuppressMessage("Usage", "CA2208:正確地具現化引數例外", Justification = "I don't even know what a param will even be here")]
    private static IBomManagerFactory GetManagerFactory()
    {
        // Lazy caches a null result as well, so once the factory is unavailable every later call
        // throws NotSupportedException.
        if (managerFactoryLazy.Value == null)
        {
            throw new NotSupportedException();
        }

        return managerFactoryLazy.Value;
    }

    private static readonly Lazy<IBomManagerFactory> managerFactoryLazy = new(Utils.GetBomManagerFactory);
    private static IEnumerable<IBomComponent> AsEnumerable(this IBomComponentList componentList)
    {
        // The count is read again on each pass of the loop.
        for (var i = 0; i < componentList.GetCount(); i++)
        {
            yield return IBomComponentListHelper.GetItem(componentList, i);
        }
    }

    private static IEnumerable<IBomParameter> AsEnumerable(this IBomParameterDictionary parameters)
    {
        // Walks the dictionary with its helper enumerator until MoveNext returns false.
        var e = IBomParameterDictionaryHelper.GetEnumerator(parameters);
        while (e.MoveNext())
        {
            yield return IBomParameterEnumeratorHelper.GetCurrent(e);
        }
    }

    #endregion BomUtils

    #region ConvertionToPublicApi

    /// <summary>
    /// A group becomes one BOM group whose members are its child components, and a single component
    /// becomes a group of one. In both cases the group's own parameters come from the top-level
    /// item.
    /// </summary>
    private static ExplicitlyParameterizedBomGroup ToBomGroup(IBomComponent bomItem, BomColumnSet columns)
    {
        IEnumerable<BoardComponent> items;
        if (bomItem.IsGroup())
        {
            var group = bomItem.AsGroup();
            // Deferred, so the children are converted only when the group's items are enumerated.
            items = group.GetComponents().AsEnumerable().Select(component => ToBoardComponent(component, columns));
        }
        else
        {
            items = [ToBoardComponent(bomItem, columns)];
        }

        return new ExplicitlyParameterizedBomGroup(items, ExtractParameters(bomItem, columns));
    }

    private static BomItemParametersDictionary ExtractParameters(IBomComponent source, BomColumnSet columns)
    {
        // Each name in the compacted name/value string resolves through the shared column set, so
        // the same name maps to the same BomColumn across all components.
        return new BomItemParametersDictionary(ParameterListParser.SelectFromCompactedString(source.GetParameters().GetNameValuePairs(false), (name, value) => new BomItemParametersDictionary.Value(columns.ForParameter(name), value)), true);
    }

    private static string GetStrValue(this IBomParameterDictionary dictionary, string parameterName, string defaultValue)
    {
        return dictionary.TryGetParameter(parameterName, out IBomParameter param) ? param.GetStrValue() : defaultValue;
    }

    [SuppressMessage("Usage", "CA2208:正確地具現化引數例外", Justification = "I don't even know what a param will even be here")]
    private static BoardComponent ToBoardComponent(IBomComponent source, BomColumnSet columns)
    {
        // Only leaf components can be converted; ToBomGroup passes group children here, so a
        // nested group would throw.
        if (source.IsGroup())
        {
            throw new ArgumentException();
        }

        var parametersDictionary = source.GetParameters();
        // Pattern, LineNumber and the GUID fields use the one-argument lookup. Comment,
        // Description, LibRef and PCB3D fall back to an empty string when the parameter is
        // missing.
        return new BoardComponent(parametersDictionary.GetStrValue("UniqueIdName"), ExtractParameters(source, columns))
        {
            Pattern = parametersDictionary.GetStrValue("Footprint"),
            Designator = parametersDictionary.GetStrValue("Designator") ?? "",
            Comment = parametersDictionary.GetStrValue("Comment", ""),
            LineNumber = parametersDictionary.GetStrValue("Line #"),
            Description = parametersDictionary.GetStrValue("Description", ""),
            Side = GetComponentSide(parametersDictionary),
            ComponentKind = (ComponentKind)parametersDictionary.GetIntValue("ComponentKind"),
            Pins = GetComponentPins(parametersDictionary),
            SourceLibReference = parametersDictionary.GetStrValue("LibRef", ""),
            DefaultPcb3DModel = parametersDictionary.GetStrValue("PCB3D", ""),
            ItemGuid = parametersDictionary.GetStrValue("ItemGUID"),
            VaultGuid = parametersDictionary.GetStrValue("VaultGUID"),
            RevisionGuid = parametersDictionary.GetStrValue("RevisionGUID"),
            DesignItemId = parametersDictionary.GetStrValue("DesignItemId"),
            Height = GetComponentHeight(parametersDictionary)
        };
    }

    /// <summary>
    /// A missing Layer parameter reads as empty, so any value other than exactly "Top" or "Bottom"
    /// gives null.
    /// </summary>
    private static BoardSide? GetComponentSide(IBomParameterDictionary parameters)
        => parameters.GetStrValue("Layer", "") switch
        {
            "Top" => BoardSide.Top,
            "Bottom" => BoardSide.Bottom,
            _ => null
        };

    /// <summary>
    /// Returns 0 when the Pins parameter is missing or not typed as an integer.
    /// </summary>
    private static int GetComponentPins(IBomParameterDictionary parameters)
    {
        if (!parameters.TryGetParameter("Pins", out IBomParameter pinsParameter))
        {
            return 0;
        }

        return IBomParameterDefinitionHelper.GetType(pinsParameter) != TBomParameterType.ptInteger
            ? 0
            : pinsParameter.GetIntValue();
    }

    /// <summary>
    /// Reads a float or integer parameter directly and parses a string with DimValue. A missing
    /// parameter, a boolean or other type, or an unparseable string gives 0.
    /// </summary>
    private static double GetComponentHeight(IBomParameterDictionary parameterDictionary)
    {
        if (!parameterDictionary.TryGetParameter("Height(mm)", out IBomParameter heightParameter))
        {
            return 0;
        }

        var type = (TBomParameterType)heightParameter.Internal_GetType();
        return type switch
        {
            TBomParameterType.ptFloat => heightParameter.GetFloatValue(),
            TBomParameterType.ptInteger => heightParameter.GetIntValue(),
            TBomParameterType.ptString
                => Melnotro.Data.Dimensional.DimValue.TryParse(heightParameter.GetStrValue(), out var value)
                    ? value.Value
                    : 0,
            TBomParameterType.ptBoolean => 0,
            _ => 0
        };
    }

    #endregion ConvertionToPublicApi
}
