namespace Melnotro.Infrastructure.Data.Conflicts
{
  /// <summary>
  /// Represents a option (expression of intention) for handling of <see cref="IConflict"/>.
  /// </summary>
  public interface IConflictResolveOption
  {
    /// <summary>
    /// Id of a conflict resolve option usable to pass relation a conflict resolve option into a
    /// <see cref="IConflict.DefaultAutomaticResolveOptionId"/>.
    /// </summary>
    object Id { get; }

    /// <summary>
    /// Description of a conflict resolve option that will be shown to a user.
    /// </summary>
    string Description { get; }

    /// <summary>
    /// Indicates if the conflict resolve option is initially selected.
    /// </summary>
    bool IsDefault { get; }
  }
}
