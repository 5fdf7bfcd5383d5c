using System;

namespace Melnotro.Infrastructure.Wpf
{
  /// <summary>
  /// Describes how a child view model is found among preinitialized ones, how it is created, and
  /// where it is ordered.
  /// </summary>
  public interface IViewModelCreator
  {
    /// <summary>
    /// View model comparer (used for finding between preinitialized view models).
    /// </summary>
    Func<object, bool> EqualityComparer { get; }

    /// <summary>
    /// View model creator.
    /// </summary>
    Func<object> Creator { get; }

    /// <summary>
    /// Ordering.
    /// </summary>
    int Ordering { get; }
  }
}
