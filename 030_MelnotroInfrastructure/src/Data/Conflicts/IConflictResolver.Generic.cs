namespace Melnotro.Infrastructure.Data.Conflicts
{
  /// <summary>
  /// Defines a way for handling a <see cref="IConflict"/> in a specific moment of time.
  /// </summary>
  /// <typeparam name="TConflict">Conflict Type</typeparam>
  public interface IConflictResolver<TConflict> : IConflictResolver
    where TConflict : IConflict
  {
    /// <summary>
    /// Gets the conflict which resolver is created for.
    /// </summary>
    TConflict Conflict { get; }
  }
}
