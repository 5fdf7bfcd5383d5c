/*
 * Five library identifier kinds; Any is 0 and is the default value.
 */
namespace EDP
{
  public enum TLibIdentifierKind
  {
    eLibIdentifierKind_Any,
    eLibIdentifierKind_NameNoType,
    eLibIdentifierKind_NameWithType,
    eLibIdentifierKind_FullPath,
    eLibIdentifierKind_VaultName
  }
}
