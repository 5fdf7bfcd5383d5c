using System;

namespace Melnotro.Infrastructure.Wpf
{
  /// <summary>
  /// Names the parent view path and layout group whose view model collection changed; null values
  /// stand for any parent and all groups.
  /// </summary>
  public class ViewModelCollectionChangedEventArgs : EventArgs
  {
    public ViewModelCollectionChangedEventArgs(string parentFullViewPath, string layoutGroup)
    {
      ParentFullViewPath = parentFullViewPath;
      LayoutGroup = layoutGroup;
    }

    public string ParentFullViewPath { get; }

    public string LayoutGroup { get; }
  }
}
