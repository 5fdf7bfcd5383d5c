/*
 * Two compilation stages: Compiling is 0 and Flattening is 1.
 */
namespace EDP
{
  public enum TCompilationStage
  {
    eCompilationStage_Compiling,
    eCompilationStage_Flattening
  }
}
