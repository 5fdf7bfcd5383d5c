/*
 * Three variant scopes; per-output definition is 0 and is the default.
 */
namespace EDP
{
  public enum TOutputJobVariantScope
  {
    eVariantScope_DefinedForEachOutput,
    eVariantScope_DefinedForWholeOutputJob,
    eVariantScope_DefinedFromConfiguration
  }
}
