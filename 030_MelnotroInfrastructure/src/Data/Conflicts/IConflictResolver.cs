namespace Melnotro.Infrastructure.Data.Conflicts
{
  /// <summary>
  /// Defines a way for handling a <see cref="IConflict"/> in a specific moment of time.
  /// </summary>
  public interface IConflictResolver
  {
    /// <summary>
    /// Resolves a conflict.
    /// </summary>
    void Resolve();

    /// <summary>
    /// Resolves a conflict using the specified conflict resolve option.
    /// </summary>
    /// <param name="resolveOption">Resolve option to use or <see langword="null"/> to cancel a conflict resolve (if possible).</param>
    void Resolve(IConflictResolveOption resolveOption);
  }
}
