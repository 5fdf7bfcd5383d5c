using System.Collections.Generic;

namespace Melnotro.Infrastructure.Data.Conflicts
{
  /// <summary>
  /// Defines a way for handling a multi <see cref="IConflict"/> in one operation.
  /// </summary>
  public interface IMultiConflictResolver
  {
    /// <summary>
    /// Resolves multi conflict using the selected conflict resolve options.
    /// </summary>
    void Resolve();
    
    /// <summary>
    /// Conflicts that contain in the multi conflict
    /// </summary>
    IEnumerable<IConflict> Conflicts { get; }
  }
}
