namespace Melnotro.Infrastructure.Data.Conflicts
{
  /// <summary>
  /// Creates <see cref="IConflictResolver{TConflict}"/>.
  /// </summary>
  public interface IConflictResolverFactory
  {
    /// <summary>
    /// Create <see cref="IConflictResolver{TConflict}"/>.
    /// </summary>
    /// <typeparam name="TConflict">Conflict Type</typeparam>
    /// <param name="conflict">Conflict</param>
    /// <returns><see cref="IConflictResolver{TConflict}"/></returns>
    IConflictResolver<TConflict> CreateResolver<TConflict>(TConflict conflict) where TConflict : IConflict;
  }
}
