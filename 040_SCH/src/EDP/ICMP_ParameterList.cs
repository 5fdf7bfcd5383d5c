/*
 * Declares a string parameter list addressable both by index and by name. It provides count, add,
 * exists, delete-by-name and clear.
 */
using System.Runtime.InteropServices;

namespace EDP
{
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [Guid("00020400-0000-0000-C000-000000000046")]
  public interface ICMP_ParameterList
  {
    [DispId(526888)] string GetName(int argIndex);
    [DispId(526987)] string GetValue(int argIndex);
    /// <summary>
    /// The by-name lookup complements the index-based GetName and GetValue, which a caller walks
    /// using GetCount.
    /// </summary>
    [DispId(526972)] string GetValueByName(string argParamName);
    [DispId(526952)] int GetCount();
    [DispId(527014)] void Add(string argParamName, string argParamValue);
    [DispId(526918)] bool Exists(string argParamName);
    [DispId(526963)] bool Delete(string argParamName);
    [DispId(526995)] void ClearAll();
  }
}
