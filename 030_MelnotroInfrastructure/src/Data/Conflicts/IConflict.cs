using System.Collections.Generic;

namespace Melnotro.Infrastructure.Data.Conflicts
{
  /// <summary>
  /// An object that represents a conflict that was happened during different branches within different
  /// blueprints/Desktop&Server. 
  /// </summary>
  public interface IConflict
  {
    /// <summary>
    /// Display name of the conflict.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Description that will be shown to a user about what kind of conflict was happened.
    /// </summary>
    string Description { get; }

    /// <summary>
    /// Some details that might be usable for conflict resolution, it depends on the blueprint sub system and usage.
    /// </summary>
    object Details { get; }

    /// <summary>
    /// Detected resolve options
    /// </summary>
    IReadOnlyList<IConflictResolveOption> ResolveOptions { get; }

    /// <summary>
    /// Contains an ConflictResolveOption.Id of a conflict resolve option that will be taken automatically if there are no objections.
    /// Can be null.
    /// </summary>
    object DefaultAutomaticResolveOptionId { get; }

    /// <summary>
    /// Indicates that a default conflict resolve option (<see cref="DefaultAutomaticResolveOptionId"/>) should be automatically taken.
    /// Recommended using of <see cref="DefaultAutomaticResolveOptionId"/> even if a user don't want to select the option of resolve (like silent modes).
    /// </summary>
    bool PreferAutomaticResolve { get; }

    /// <summary>
    /// Indicates that the conflict can be cancelled, in that case <see cref="IConflictResolver.Resolve(IConflictResolveOption)"/>
    /// should be called with resolve option == null.
    /// </summary>
    bool CanCancel { get; }
  }
}
