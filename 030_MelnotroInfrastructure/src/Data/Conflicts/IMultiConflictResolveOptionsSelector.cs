using System.Collections.Generic;

namespace Melnotro.Infrastructure.Data.Conflicts
{
  /// <summary>
  /// Selects a conflict resolve options for a given set of <see cref="IConflict"/>.
  /// </summary>
  public interface IMultiConflictResolveOptionsSelector
  {
    /// <summary>
    /// Selects a conflict resolve options for a given set of <see cref="IConflict"/>.
    /// </summary>
    /// <returns>Dictionary selected conflict to conflict resolve options</returns>
    IReadOnlyDictionary<IConflict, IConflictResolveOption> SelectResolveOptions();
  }
}
