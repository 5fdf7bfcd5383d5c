using System;
using System.Windows;

namespace Melnotro.Controls.Wpf.Themes;

/// <summary>
/// The theme resources as they stand after the change.
/// </summary>
public class ThemeChangedEventArgs : EventArgs
{
    public ThemeChangedEventArgs(ResourceDictionary resources)
    {
        Resources = resources;
    }

    public ResourceDictionary Resources { get; }
}
