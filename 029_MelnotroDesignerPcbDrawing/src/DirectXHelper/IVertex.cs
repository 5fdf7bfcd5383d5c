/*
 * Contract for vertex types that report their position as a WPF point.
 */
using System.Windows;

namespace DirectXHelper;

public interface IVertex
{
    Point GetPoint();
}
