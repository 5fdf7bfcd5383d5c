namespace Melnotro.Infrastructure.Data.Conflicts
{
  /// <summary>
  /// Selects a conflict resolve option for a given <see cref="IConflict"/>.
  /// </summary>
  public interface IConflictResolveOptionSelector
  {
    /// <summary>
    /// Select a conflict resolve option for a given <see cref="IConflict"/>.
    /// </summary>
    /// <returns>Conflict resolve option.</returns>
    IConflictResolveOption SelectResolveOption();
  }
}
