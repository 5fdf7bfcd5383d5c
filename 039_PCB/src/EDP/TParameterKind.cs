/*
 * Four parameter kinds: String 0, Boolean 1, Integer 2, Float 3.
 */
namespace EDP
{
  public enum TParameterKind
  {
    eParameterKind_String,
    eParameterKind_Boolean,
    eParameterKind_Integer,
    eParameterKind_Float
  }
}
