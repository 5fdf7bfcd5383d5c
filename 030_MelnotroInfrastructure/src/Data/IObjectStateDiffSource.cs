using System;

namespace Melnotro.Infrastructure.Data
{
  /// <summary>
  /// Represents a source of state diff values, that can be subscribed in order to get all newly created diffs.
  /// </summary>
  public interface IObjectStateDiffSource
  {
    /// <summary>
    /// Occurs when this instance has a new state diff.
    /// </summary>
    event EventHandler<ObjectStateDiffEventArgs> NewStateDiff;
  }
}
