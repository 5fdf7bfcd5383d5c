/*
 * Three net scopes: Local is 0, Interface 1, Global 2.
 */
namespace EDP
{
  public enum TNetScope
  {
    eScopeLocal,
    eScopeInterface,
    eScopeGlobal
  }
}
