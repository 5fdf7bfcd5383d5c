/*
 * Lets quad tree items report their bounding rectangle.
 */
using System.Windows;

namespace QuadTreeLib;

public interface IHasBounds
{
    Rect Bounds { get; }
}
