/*
 * Declares a dispatch interface of getter and setter pairs for BOM options, where each pair uses
 * consecutive DispIds. Column aliases, custom columns and check options each travel as a single
 * string. Designator grouping is read through a hidden Internal_ getter returning int, while its
 * setter, also hidden, carries no Internal_ prefix, so searching by prefix alone misses it.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IActiveBomManagerOptions
{
    [DispId(515404)]
    bool GetMultiVariant();

    [DispId(515405)]
    void SetMultiVariant(bool argValue);

    /// <summary>
    /// GetVisibleColumns has no setter here and takes the view mode as a raw int.
    /// </summary>
    [DispId(515570)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    string GetVisibleColumns(int argViewMode);

    [DispId(520195)]
    string GetColumnsAliases();

    [DispId(520196)]
    void SetColumnsAliases(string argValue);

    [DispId(520230)]
    string GetCustomColumns();

    [DispId(520231)]
    void SetCustomColumns(string argValue);

    /// <summary>
    /// Solution and supplier counts are plain ints; the interface itself places no range on them.
    /// </summary>
    [DispId(520277)]
    int GetSolutionsPerItem();

    [DispId(520278)]
    void SetSolutionsPerItem(int argValue);

    [DispId(520279)]
    int GetSuppliersPerSolution();

    [DispId(520280)]
    void SetSuppliersPerSolution(int argValue);

    [DispId(520281)]
    bool GetFilterOutRiskySolutions();

    [DispId(520282)]
    void SetFilterOutRiskySolutions(bool argValue);

    [DispId(520283)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetDesignatorGrouping();

    [DispId(520284)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetDesignatorGrouping(int argValue);

    [DispId(520285)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetFavoriteSuppliers();

    [DispId(520286)]
    string GetCheckOptions();

    [DispId(520287)]
    void SetCheckOptions(string argValue);

    [DispId(526156)]
    bool GetCheckOutdatedSolutionData();

    [DispId(526157)]
    void SetCheckOutdatedSolutionData(bool argValue);
}
