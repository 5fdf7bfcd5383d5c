/*
 * Declares a three-way comparer over base, mine and theirs boards. It exposes each board, a
 * CanCompare check, RunCompare, access to results and conflicts, per-change conflict testing, and
 * ResolveConflicts.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_PCBThreeWayComparer : ICMP_ComparerBase
  {
    [DispId(528131)] object GetBasePCBBoard();
    [DispId(528116)] object GetMinePCBBoard();
    [DispId(528123)] object GetTheirsPCBBoard();
    /// <summary>
    /// Returns a bool that a caller can test before invoking RunCompare.
    /// </summary>
    [DispId(528132)] bool CanCompare();
    [DispId(528120)] void RunCompare();
    [DispId(528126)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetComparisonResults();
    /// <summary>
    /// Conflict queries return data produced by the comparison, so they are meaningful after
    /// RunCompare.
    /// </summary>
    [DispId(528127)] bool HasConflicts();
    [DispId(528137)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool IsConflictingChange(object argChangeToCheck);
    [DispId(528122)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetConflicts();
    /// <summary>
    /// Takes no arguments and returns nothing, so the server decides how conflicts are resolved.
    /// </summary>
    [DispId(528114)] void ResolveConflicts();
  }
}
